/*
 * Covers the definitions tab, TabPage4, which the constructor selects. Branches in cb3 and
 * trainers in cb4 are added and renamed through their buttons and must also appear in cb10 and
 * cb11 on the membership side. The password is changed through Button7, with its prompts answered
 * by Dialog. Each test closes its form in Dispose.
 */
using System;
using System.Linq;
using Xunit;

namespace FitnessUyeTakip.Tests
{
	public class DefinitionTests : IDisposable
	{
		private readonly Form1 form = Session.LogIn();

		public DefinitionTests()
		{
			form.TabControl1.SelectedTab = form.TabPage4;
		}

		public void Dispose()
		{
			form.Close();
		}

		[Fact]
		public void BranchesAreAddedAndRenamedAndListedOnBothTabs()
		{
			// With cb3 empty the add is refused with a message.
			form.Button6.PerformClick();
			Assert.Equal("Lütfen hizmet ismi giriniz!", form.sl1.Text);
			form.cb3.Text = "Pilates";
			form.Button6.PerformClick();
			form.cb3.Text = "Fitness";
			form.Button6.PerformClick();
			Assert.Equal("Kaydedildi...", form.sl1.Text);

			// Selecting an existing branch enables Button5, and the new text typed into cb3
			// replaces the selected name in the same list position.
			form.cb3.SelectedIndex = 1;
			Assert.True(form.Button5.Enabled);
			form.cb3.Text = "Fitness Salonu";
			form.Button5.PerformClick();

			Assert.Equal("Güncellendi...", form.sl1.Text);
			Assert.Equal(new object[] { "Pilates", "Fitness Salonu" }, form.cb3.Items.Cast<object>());
			Assert.Equal(new object[] { "Pilates", "Fitness Salonu" }, form.cb10.Items.Cast<object>());
		}

		[Fact]
		public void TrainersAreAddedAndRenamedAndListedOnBothTabs()
		{
			form.Button9.PerformClick();
			Assert.Equal("Lütfen eğitmen/hoca giriniz!", form.sl1.Text);
			form.cb4.Text = "Ali Veli";
			form.Button9.PerformClick();
			form.cb4.Text = "Zeynep Kaya";
			form.Button9.PerformClick();

			// Index 0 is the first trainer added, and the rename keeps the list order in both
			// combo boxes.
			form.cb4.SelectedIndex = 0;
			Assert.True(form.Button8.Enabled);
			form.cb4.Text = "Ali Veli Can";
			form.Button8.PerformClick();

			Assert.Equal("Güncellendi...", form.sl1.Text);
			Assert.Equal(new object[] { "Ali Veli Can", "Zeynep Kaya" }, form.cb4.Items.Cast<object>());
			Assert.Equal(new object[] { "Ali Veli Can", "Zeynep Kaya" }, form.cb11.Items.Cast<object>());
		}

		[Fact]
		public void ThePasswordChangesAfterTheRightOldPasswordAndTheLoginTakesIt()
		{
			form.TextBox5.Text = "yeni123";
			// The first Dialog answers the old-password prompt with the stored password and the
			// second catches the confirmation message.
			using (Dialog input = new Dialog("OK", "admin"))
			using (Dialog done = new Dialog("OK"))
			{
				form.Button7.PerformClick();
				Assert.Equal("Şifreniz değiştirildi!", done.Message);
			}
			// The form is closed before logging in again, and the new password must open a visible
			// Form1.
			form.Close();

			Form1 next = Session.LogIn("yeni123");
			Assert.True(next.Visible);
			next.Close();
		}

		[Fact]
		public void AnEmptyNewPasswordOrAWrongOldPasswordChangesNothing()
		{
			form.Button7.PerformClick();
			Assert.Equal("Lütfen yeni şifrenizi giriniz!", form.sl1.Text);

			form.TextBox5.Text = "yeni123";
			using (Dialog input = new Dialog("OK", "yanlis"))
			using (Dialog refused = new Dialog("OK"))
			{
				form.Button7.PerformClick();
				Assert.Equal("Önceki şifreniz yanlış! Şifre değiştirilmedi!", refused.Message);
			}
			// Neither refusal changed the stored password in genelayarlar.
			Assert.Equal("admin", Database.Scalar("SELECT sifre FROM genelayarlar"));
		}
	}
}
