/*
 * Starts the desktop application on an STA thread. It sets Czech culture for formatting, UI text
 * and the resource class, then registers bonus skins and sets the default font and the skin named
 * in saved settings. It hooks handlers for UI-thread and other unhandled exceptions, shows a skin
 * splash screen and runs the main form's message loop. Both handlers report through Error.Show and
 * try a second, fixed message if reporting itself throws.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraSplashScreen;
using DevExpress.UserSkins;
using KeyManager.Forms;
using KeyManager.Properties;

namespace KeyManager
{
	static class Program
	{
		/// <summary>
		/// Výchozí bod aplikace.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Nastavení kultury programu
			CultureInfo ci = CultureInfo.CreateSpecificCulture("cs-CZ");
			Thread.CurrentThread.CurrentUICulture = ci;
			Thread.CurrentThread.CurrentCulture = ci;
			// lokalizace značek lišt
			Properties.Resources.Culture = Thread.CurrentThread.CurrentCulture;
			// Metoda BonusSkins.Register() registruje skiny z assembly DevExpress.BonusSkins v aktuálním AppDomain.
			// Použijte tuto metodu, pokud chcete zaregistrovat všechny bonusové skiny v aktuálním AppDomain.
			BonusSkins.Register();
			AppearanceObject.DefaultFont = new Font("Segoe UI", 8F);
			var settings = Settings.Default;
			UserLookAndFeel.Default.SetSkinStyle(settings.DefaultSkinName);
			SkinManager.EnableFormSkins();
			Application.ThreadException += UIThreadException;
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			
			var splashImage = (SvgImage)Properties.Resources.ObvevelLogo;
			SplashScreenManager.ShowSkinSplashScreen(splashImage, new Size(32, 32), 
				"Bezklíčový elektronický zámek", "KeyManager 2022", 
				"Copyright © 2012 - 2021 Obvevel Technologie s.r.o." + Environment.NewLine + 
				"Všechna práva vyhrazena.", "Inicializuji uživatelské rozhraní...");
			// Keeps the splash visible for half a second before the main form is built.
			Thread.Sleep(500);

			Application.Run(new MainForm());
		}

		//Appliation-level exception handler
		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			try
			{
				// ExceptionObject is typed as object; if it is not an Exception, the cast throws
				// and the fallback message below runs instead.
				Exception ex = (Exception)e.ExceptionObject;
				string message = "Neošetřená výjimka v aplikaci KeyManager:" + Environment.NewLine + Environment.NewLine;
				message += ex.Message;
				Error.Show(null, message);
			}
			catch (Exception exc)
			{
				try
				{
					string exceptionMessage = "V proceduře UnhadledExceptionHandler nastala fatální chyba:" + Environment.NewLine +
											  Environment.NewLine;
					exceptionMessage += exc.Message;
					Error.Show(null, exceptionMessage);
				}
				finally
				{
					// Within this handler, Exit is reached only when the first report fails.
					Application.Exit();
				}
			}
		}

		// Windows Forms Exception Handling
		private static void UIThreadException(object sender, ThreadExceptionEventArgs t)
		{
			try
			{
				Error.Show(null,
					"V aplikaci KeyManager nastala neošetřená výjimka. Aplikace bude ukončena.");
			}
			catch
			{
				try
				{
					Error.Show(null, "V proceduře UIThreadException nastala fatální chyba.");
				}
				finally
				{
					Application.Exit();
				}
			}
			// take appropriate action
			Application.Exit();
		}
	}
}
