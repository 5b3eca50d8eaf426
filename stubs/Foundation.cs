// Stand-in for Xamarin.iOS's Foundation (the iPhone itself is not to be had here): only what the app uses.
using System;

namespace Foundation
{
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class OutletAttribute : Attribute
    {
    }

    public class ActionAttribute : Attribute
    {
        public ActionAttribute(string selector)
        {
            Selector = selector;
        }

        public string Selector { get; }
    }

    public class NSObject
    {
        public void Dispose()
        {
        }
    }

    public class NSDictionary
    {
    }
}
