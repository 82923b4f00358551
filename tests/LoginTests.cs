/*
 * Drives login_form from MyProject.Forms on a database reset by Database.Fresh. An empty field or
 * a wrong password keeps the form open with a message in Label3, while the right pair hides it and
 * shows Form1.
 */
using FitnessUyeTakip.My;
using Xunit;

namespace FitnessUyeTakip.Tests
{
	public class LoginTests
	{
		[Fact]
		public void LoginRefusesAnEmptyFieldAndAWrongPairAndOpensForm1ForTheRightPair()
		{
			Database.Fresh();
			login_form login = MyProject.Forms.login_form;
			login.Show();

			login.Button1.PerformClick();
			Assert.Equal("Lütfen kullanıcı adı ve şifre giriniz.", login.Label3.Text);

			login.TextBox1.Text = "admin";
			login.TextBox2.Text = "yanlis";
			login.Button1.PerformClick();
			Assert.Equal("Kullanıcı adı / Şifre hatalı", login.Label3.Text);
			Assert.False(MyProject.Forms.Form1.Visible);

			login.TextBox2.Text = "admin";
			login.Button1.PerformClick();
			Assert.True(MyProject.Forms.Form1.Visible);
			Assert.False(login.Visible);

			// Closing Form1 is expected to dispose the hidden login form as well.
			MyProject.Forms.Form1.Close();
			Assert.True(login.IsDisposed);
		}
	}
}
