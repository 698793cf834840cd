/*
 * Generates and rates passwords without touching any vault: btnMake_Click fills txtBoxPass from a
 * cryptographic random source, and btnCheck_Click scores whatever text the box holds, whether made
 * or typed.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace IdenityLock
{
	/// <summary>
	/// Makes random passwords of a chosen length and rates the strength of a password.
	/// </summary>
	public class PassGenForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds 86 characters; each random byte from 0 to 255 is taken modulo 86, so a byte of 200
		/// gives index 28, the letter c.
		/// </summary>
		private const string PassChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!@#$%^&*()-_=+[]{};:,.?/";
		/// <summary>
		/// Indexed by score minus one, so scores 1 to 6 pick "Very Weak" to "Very Strong".
		/// </summary>
		private static readonly string[] Ratings = { "Very Weak", "Weak", "Fair", "Good", "Strong", "Very Strong" };

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.NumericUpDown numLength;
		private System.Windows.Forms.Button btnMake;
		private System.Windows.Forms.TextBox txtBoxPass;
		private System.Windows.Forms.Button btnCheck;
		private System.Windows.Forms.Label lblRating;
		private System.Windows.Forms.Button btnClose;

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblLength = new System.Windows.Forms.Label();
			this.numLength = new System.Windows.Forms.NumericUpDown();
			this.btnMake = new System.Windows.Forms.Button();
			this.txtBoxPass = new System.Windows.Forms.TextBox();
			this.btnCheck = new System.Windows.Forms.Button();
			this.lblRating = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// pictureBox1
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(240, 28);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// lblLength
			this.lblLength.Location = new System.Drawing.Point(4, 44);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(60, 18);
			this.lblLength.Text = "Length";
			this.lblLength.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// numLength
			this.numLength.Location = new System.Drawing.Point(70, 42);
			this.numLength.Maximum = new decimal(32);
			this.numLength.Minimum = new decimal(4);
			this.numLength.Name = "numLength";
			this.numLength.Size = new System.Drawing.Size(50, 22);
			this.numLength.TabIndex = 0;
			this.numLength.Value = new decimal(8);
			// btnMake
			this.btnMake.Location = new System.Drawing.Point(130, 42);
			this.btnMake.Name = "btnMake";
			this.btnMake.Size = new System.Drawing.Size(72, 22);
			this.btnMake.TabIndex = 1;
			this.btnMake.Text = "Make";
			this.btnMake.Click += new System.EventHandler(this.btnMake_Click);
			// txtBoxPass
			this.txtBoxPass.Location = new System.Drawing.Point(4, 76);
			this.txtBoxPass.Name = "txtBoxPass";
			this.txtBoxPass.Size = new System.Drawing.Size(232, 21);
			this.txtBoxPass.TabIndex = 2;
			// btnCheck
			this.btnCheck.Location = new System.Drawing.Point(4, 108);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(72, 22);
			this.btnCheck.TabIndex = 3;
			this.btnCheck.Text = "Check";
			this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
			// lblRating
			this.lblRating.Location = new System.Drawing.Point(82, 110);
			this.lblRating.Name = "lblRating";
			this.lblRating.Size = new System.Drawing.Size(154, 36);
			// btnClose
			this.btnClose.Location = new System.Drawing.Point(92, 230);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(55, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// PassGenForm
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblLength);
			this.Controls.Add(this.numLength);
			this.Controls.Add(this.btnMake);
			this.Controls.Add(this.txtBoxPass);
			this.Controls.Add(this.btnCheck);
			this.Controls.Add(this.lblRating);
			this.Controls.Add(this.btnClose);
			this.MinimizeBox = false;
			this.Name = "PassGenForm";
			this.Text = "Make/Check Passwords";
			this.ResumeLayout(false);
		}

		public PassGenForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			pictureBox1.Image = Properties.Resources.IdentityLogo;
		}

		/// <summary>
		/// Draws each character of the chosen length from letters, digits and symbols.
		/// </summary>
		private void btnMake_Click(object sender, System.EventArgs e)
		{
			// numLength keeps this between 4 and 32 bytes, one per character.
			byte[] random = new byte[(int)numLength.Value];
			new RNGCryptoServiceProvider().GetBytes(random);
			StringBuilder pass = new StringBuilder();
			foreach (byte b in random)
			{
				pass.Append(PassChars[b % PassChars.Length]);
			}
			txtBoxPass.Text = pass.ToString();
		}

		/// <summary>
		/// Rates the password by the kinds of character it mixes (lower case, upper case, digits,
		/// symbols) and its length: a point for each kind, one for 8 characters, one for 12.
		/// </summary>
		private void btnCheck_Click(object sender, System.EventArgs e)
		{
			string pass = txtBoxPass.Text;
			if (pass == "")
			{
				lblRating.Text = "Type or make a password to check.";
				return;
			}
			bool lower = false, upper = false, digit = false, symbol = false;
			foreach (char c in pass)
			{
				lower |= Char.IsLower(c);
				upper |= Char.IsUpper(c);
				digit |= Char.IsDigit(c);
				// Anything that is not a letter or digit counts as a symbol, spaces included.
				symbol |= !Char.IsLetterOrDigit(c);
			}
			int score = (lower ? 1 : 0) + (upper ? 1 : 0) + (digit ? 1 : 0) + (symbol ? 1 : 0);
			// "Passw0rd!" has all four kinds plus the 8-character point, 5, shown as "Strong";
			// "abc123" gets only 2, "Weak".
			score += (pass.Length >= 8 ? 1 : 0) + (pass.Length >= 12 ? 1 : 0);
			lblRating.Text = "Rating: " + Ratings[score - 1];
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
