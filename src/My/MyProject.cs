/*
 * Starts the program through the Visual Basic application framework: Main sets the text rendering
 * default and runs the shared MyApplication, which takes the login form from MyForms as its main
 * form, while MyForms creates each form lazily on first access.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FitnessUyeTakip.My
{
	// The parts of the My namespace that Visual Basic generates: the application, the default
	// form instances and the start.
	[StandardModule]
	internal sealed class MyProject
	{
		internal static MyApplication Application { get; } = new MyApplication();

		internal static MyForms Forms { get; } = new MyForms();

		internal sealed class MyForms
		{
			private login_form m_login_form;

			private Form1 m_Form1;

			private lisans m_lisans;

			public login_form login_form => Create__Instance__(ref m_login_form);

			public Form1 Form1 => Create__Instance__(ref m_Form1);

			public lisans lisans => Create__Instance__(ref m_lisans);

			private static T Create__Instance__<T>(ref T instance) where T : Form, new()
			{
				// A form shown non-modally is disposed when closed, so this check gives the next
				// access a fresh form instead of the dead one.
				if (instance == null || instance.IsDisposed)
				{
					instance = new T();
				}
				return instance;
			}
		}
	}

	internal sealed class MyApplication : WindowsFormsApplicationBase
	{
		[STAThread]
		internal static void Main(string[] Args)
		{
			// Windows Forms requires this before the first window is created, so it must precede
			// Run.
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(UseCompatibleTextRendering);
			MyProject.Application.Run(Args);
		}

		protected override void OnCreateMainForm()
		{
			MainForm = MyProject.Forms.login_form;
		}
	}
}
