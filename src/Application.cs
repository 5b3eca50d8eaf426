using Foundation;
using UIKit;
using Xamarin.Auth;


namespace TestInsta
{
	public class Application
	{
		// This is the main entry point of the application.
		static void Main(string[] args)
		{
			// The delegate class is located by its registered name, so this string must match the
			// Register attribute on AppDelegate.
			UIApplication.Main(args, null, "AppDelegate");
		}
	}
}
