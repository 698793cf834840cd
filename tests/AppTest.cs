using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IdenityLock;
using Microsoft.Win32;

namespace IdentityLock.Tests
{
	/// <summary>
	/// Each test starts with no settings, users, categories or trial, as on a new device whose
	/// owner is "Test Owner", and reaches the forms' handlers and fields by reflection.
	/// </summary>
	public abstract class AppTest : IDisposable
	{
		protected const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		protected static readonly string Dir = CST.GetFilePath();

		protected AppTest()
		{
			foreach (string key in new[] { "b7_89qann_p_ierB", "uia_1aqzx_4rll30", "P03mHsQYxzKzQmYo", "r_rogEnioQQ_zxYo", "ControlPanel" })
			{
				Registry.CurrentUser.DeleteSubKeyTree(key, false);
			}
			foreach (string file in Directory.GetFiles(Dir))
			{
				if (file.EndsWith(".pwv") || file.EndsWith(CST.nameRegFile) || file.EndsWith(CST.nameCatFile))
				{
					File.Delete(file);
				}
			}
			new WinReg().SetValue("ControlPanel\\Owner", "Owner", "Test Owner");
			Global.Instance.LoggedIn = false;
			Global.Instance.ListViewStyle = Global.RecViewStyle.details;
		}

		/// <summary>
		/// Stops every form's idle timer, which would otherwise end the test run, and closes it.
		/// </summary>
		public void Dispose()
		{
			foreach (Form form in new ArrayList(Application.OpenForms))
			{
				foreach (FieldInfo field in form.GetType().GetFields(Members))
				{
					if (field.FieldType == typeof(IdleTimer))
					{
						((IdleTimer)field.GetValue(form)).Enabled = false;
					}
				}
				form.Dispose();
			}
		}

		protected static T Get<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, Members).GetValue(target);
		}

		/// <summary>
		/// Calls an event handler, or another method of the form with the arguments given.
		/// </summary>
		protected static object Call(object target, string method, params object[] args)
		{
			if (args.Length == 0)
			{
				args = new object[] { null, EventArgs.Empty };
			}
			return target.GetType().GetMethod(method, Members).Invoke(target, args);
		}

		protected static void ClickToolBar(Form form, string toolBar, int button)
		{
			ToolBar bar = Get<ToolBar>(form, toolBar);
			Call(form, toolBar + "_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons[button]));
		}

		protected static bool Shows(Form form, string control)
		{
			return Get<Control>(form, control).Visible;
		}

		protected static T OpenForm<T>() where T : Form
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form is T && !form.IsDisposed)
				{
					return (T)form;
				}
			}
			return null;
		}

		/// <summary>
		/// Runs the action, answering each message box it shows with the answer given, and gives
		/// back the boxes shown as "caption: text".
		/// </summary>
		protected static List<string> Answer(DialogResult answer, Action action)
		{
			List<string> shown = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (form.GetType().Name == "MessageBoxForm" && form.DialogResult == DialogResult.None)
					{
						shown.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", Members).GetValue(form));
						form.DialogResult = answer;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return shown;
		}

		protected static MainForm Start()
		{
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Starts the program, takes the trial and creates a user: the way to the login panel.
		/// </summary>
		protected static MainForm StartWithUser(string name, string password)
		{
			MainForm form = Start();
			Call(form, "btnDemo_Click");
			Call(form, "btnLoginNewUser_Click");
			Get<TextBox>(form, "txtBoxUser").Text = name;
			Get<TextBox>(form, "txtBoxPassword").Text = password;
			Get<TextBox>(form, "txtBoxVerify").Text = password;
			Call(form, "btnOkPnl2_Click");
			return form;
		}

		protected static void LogIn(MainForm form, string name, string password)
		{
			Get<ComboBox>(form, "comboUser").Text = name;
			Get<TextBox>(form, "txtBoxPW").Text = password;
			Call(form, "btnLoginOK_Click");
		}

		/// <summary>
		/// Adds a record through toolbar button 1 and NewRecForm's Save.
		/// </summary>
		protected static void AddRecord(MainForm form, string category, string acctName, string username)
		{
			ClickToolBar(form, "toolBar1", 0);
			NewRecForm newRec = OpenForm<NewRecForm>();
			Get<ComboBox>(newRec, "comboCategory").Text = category;
			Get<TextBox>(newRec, "txtBoxAcctName").Text = acctName;
			Get<TextBox>(newRec, "txtBoxUsername").Text = username;
			ClickToolBar(newRec, "toolBarNewRec", 0);
		}

		protected static bool LoadVault(string name, string password)
		{
			bool bLoad;
			Functions.BlowLoadDataFromFile(CST.GetFilePath(name + ".pwv"), password, out bLoad);
			return !bLoad;
		}
	}
}
