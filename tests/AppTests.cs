/*
 * Runs the whole app in-process through its entry point, with console input and output swapped for
 * strings, and checks the printed text: the first screen's button titles, the authorize address
 * each button opens, and that both a code and an error answer end with the screen dismissed.
 */
using System;
using System.IO;
using Xunit;

namespace TestInsta.Tests
{
    // One class, so that no two tests redirect the console at once.
    public class AppTests
    {
        /// <summary>
        /// Must begin with the redirect address the app gives the authenticator, since it ignores
        /// typed lines that don't.
        /// </summary>
        const string Redirect = "https://app.example/oauth2callback";
        const string Dismissed = "Dismissed, shows ViewController";

        // Starts the app as the program does, with these lines typed, and returns what it printed.
        static string Run(params string[] typed)
        {
            var output = new StringWriter();
            // Joined by newlines, the lines are read one at a time, and the console loop ends when
            // the reader runs out, so the entry point returns.
            Console.SetIn(new StringReader(string.Join("\n", typed)));
            Console.SetOut(output);
            typeof(Application).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        [Fact]
        public void StartShowsFirstScreen()
        {
            Assert.Contains("Shows ViewController: Google, Instagram", Run());
        }

        [Fact]
        public void GoogleSignsInAndDismisses()
        {
            var shown = Run("Google", Redirect + "?code=abc");
            Assert.Contains("client_id=YOUR_GOOGLE_CLIENT_ID", shown);
            Assert.Contains("scope=email", shown);
            Assert.Contains("Signed in: code=abc", shown);
            Assert.Contains(Dismissed, shown);

            var refused = Run("Google", Redirect + "?error=access_denied");
            Assert.DoesNotContain("Alert", refused);
            Assert.DoesNotContain("Signed in", refused);
            Assert.Contains(Dismissed, refused);
        }

        [Fact]
        public void InstagramSignsInAndDismisses()
        {
            var shown = Run("Instagram", Redirect + "?code=abc");
            Assert.Contains("client_id=YOUR_INSTAGRAM_CLIENT_ID", shown);
            Assert.Contains("Signed in: code=abc", shown);
            Assert.Contains(Dismissed, shown);
        }
    }
}
