// Stand-in for Xamarin.iOS's UIKit: the iPhone played on the console, with its first screen from Main.storyboard.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Foundation;

namespace UIKit
{
    /// <summary>
    /// Plays the app on the console, unlike UIKit's Main, which runs the event loop and never
    /// returns: this one ignores principalClassName, builds the first storyboard screen, taps the
    /// button whose title matches each typed line, and returns at end of input.
    /// </summary>
    public class UIApplication
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static void Main(string[] args, string principalClassName, string delegateClassName)
        {
            var appDelegate = (UIApplicationDelegate)Activator.CreateInstance(Registered(delegateClassName));
            if (!appDelegate.FinishedLaunching(new UIApplication(), null))
            {
                return;
            }

            var storyboard = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Main.storyboard"));
            var scene = storyboard.Descendants("viewController").First(e => e.Attribute("id").Value == storyboard.Root.Attribute("initialViewController").Value);
            var type = Registered((string)scene.Attribute("customClass"));
            var controller = (UIViewController)Activator.CreateInstance(type, Members, null, new object[] { IntPtr.Zero }, null);
            var buttons = scene.Descendants("button").ToDictionary(b => (string)b.Attribute("id"), b => new UIButton());
            foreach (var outlet in scene.Element("connections").Elements("outlet"))
            {
                type.GetProperty((string)outlet.Attribute("property"), Members).SetValue(controller, buttons[(string)outlet.Attribute("destination")]);
            }
            appDelegate.Window = new UIWindow { RootViewController = controller };
            controller.ViewDidLoad();
            Console.WriteLine("Shows " + type.Name + ": " + string.Join(", ", scene.Descendants("state").Select(s => s.Attribute("title").Value)));

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var button = scene.Descendants("button").FirstOrDefault(b => (string)b.Element("state").Attribute("title") == line);
                if (controller.PresentedViewController != null)
                {
                    controller.PresentedViewController.Typed(line);
                }
                else if (button != null)
                {
                    var selector = (string)button.Descendants("action").First(a => (string)a.Attribute("eventType") == "touchUpInside").Attribute("selector");
                    var action = type.GetMethods(Members).First(m => m.GetCustomAttribute<ActionAttribute>()?.Selector == selector);
                    action.Invoke(controller, new object[] { buttons[(string)button.Attribute("id")] });
                }
            }
        }

        static Type Registered(string name)
        {
            return typeof(UIApplication).Assembly.GetTypes().First(t => t.GetCustomAttribute<RegisterAttribute>()?.Name == name);
        }
    }

    public class UIApplicationDelegate
    {
        public virtual UIWindow Window { get; set; }

        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            return true;
        }

        public virtual void OnResignActivation(UIApplication application)
        {
        }

        public virtual void DidEnterBackground(UIApplication application)
        {
        }

        public virtual void WillEnterForeground(UIApplication application)
        {
        }

        public virtual void OnActivated(UIApplication application)
        {
        }

        public virtual void WillTerminate(UIApplication application)
        {
        }
    }

    public class UIWindow
    {
        public UIViewController RootViewController { get; set; }
    }

    public class UIButton : NSObject
    {
    }

    public class UIViewController
    {
        protected UIViewController(IntPtr handle)
        {
        }

        public UIViewController PresentedViewController { get; private set; }

        public virtual void ViewDidLoad()
        {
        }

        public virtual void DidReceiveMemoryWarning()
        {
        }

        /// <summary>
        /// Unlike UIKit, animated is ignored and the completion handler runs at once, before this
        /// call returns.
        /// </summary>
        public void PresentViewController(UIViewController viewControllerToPresent, bool animated, Action completionHandler)
        {
            PresentedViewController = viewControllerToPresent;
            viewControllerToPresent.ViewDidLoad();
            completionHandler?.Invoke();
        }

        /// <summary>
        /// Clears only this controller's presented screen, whereas UIKit forwards a call made on
        /// the presented controller to its presenter.
        /// </summary>
        public void DismissViewController(bool animated, Action completionHandler)
        {
            PresentedViewController = null;
            Console.WriteLine("Dismissed, shows " + GetType().Name);
            completionHandler?.Invoke();
        }

        internal virtual void Typed(string line)
        {
        }
    }
}
