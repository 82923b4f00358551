/*
 * Checks the customer limit. The constructor seeds customers directly in SQL, then the tests
 * register more and watch Kaydet (Button1) and the lisans window. The lisans form instance is
 * shared through MyProject.Forms, so Dispose closes it along with Form1.
 */
using System;
using FitnessUyeTakip.My;
using Xunit;

namespace FitnessUyeTakip.Tests
{
	public class LicenceTests : IDisposable
	{
		private readonly Form1 form = Session.LogIn();

		/// <summary>
		/// The recursive CTE yields i from 1 to 100, one row each, so the table holds exactly 100
		/// customers before every test.
		/// </summary>
		public LicenceTests()
		{
			// 100 customers, stored as Kaydet stores them.
			Database.Scalar("INSERT INTO musteriler (kayittarih, isim, mail, telefon, aciklama) WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 100) SELECT datetime('now'), 'Müşteri ' || i, '', '', '' FROM n");
		}

		public void Dispose()
		{
			MyProject.Forms.lisans.Close();
			form.Close();
		}

		[Fact]
		public void KaydetTurnsOffAndTheLisansWindowShowsTheSerialOnceThereAreMoreThan100Customers()
		{
			// With 101 customers Kaydet stays on and the lisans window stays hidden.
			form.Register("Ayşe Öztürk");
			Assert.True(form.Button1.Enabled);
			Assert.False(MyProject.Forms.lisans.Visible);

			// With 102 customers Kaydet turns off and the window shows K, the drive serial, then
			// G.
			form.Register("Mehmet Yılmaz");
			Assert.False(form.Button1.Enabled);
			Assert.True(MyProject.Forms.lisans.Visible);
			Assert.Matches("^K-?[0-9]+G$", MyProject.Forms.lisans.TextBox10.Text);
			Assert.Equal("K" + form.GetDriveSerialNumber() + "G", MyProject.Forms.lisans.TextBox10.Text);
		}

		[Fact]
		public void AnEmptyOrWrongCodeIsRefusedAndNothingIsStored()
		{
			form.Register("Ayşe Öztürk");
			form.Register("Mehmet Yılmaz");
			lisans window = MyProject.Forms.lisans;

			window.Button5.PerformClick();
			Assert.Equal("Girdiğiniz lisans kodu geçerli değildir!", window.Label5.Text);
			// Neither an empty code nor this 20-character code is accepted; the lisans row stays
			// empty and Kaydet stays off.
			window.TextBox3.Text = "0123456789abcdef0123";
			window.Button5.PerformClick();
			Assert.Equal("Girdiğiniz lisans kodu geçerli değildir!", window.Label5.Text);

			Assert.Equal("", Database.Scalar("SELECT lisans FROM lisans WHERE id = 1"));
			Assert.False(form.Button1.Enabled);
		}

		[Fact]
		public void DeletingCustomersDownTo100TurnsKaydetBackOn()
		{
			form.Register("Ayşe Öztürk");
			form.Register("Mehmet Yılmaz");

			// Deleting down to 101 customers keeps Kaydet off; the second delete, down to 100,
			// turns it back on.
			form.Pick("Mehmet Yılmaz");
			using (new Dialog("OK"))
			{
				form.Button10.PerformClick();
			}
			Assert.False(form.Button1.Enabled);
			form.Pick("Ayşe Öztürk");
			using (new Dialog("OK"))
			{
				form.Button10.PerformClick();
			}
			Assert.True(form.Button1.Enabled);
		}
	}
}
