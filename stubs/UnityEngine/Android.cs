// Stand-in for the Unity engine's Android bridge: a Java side standing in for the phone's, holding
// only the classes the scripts name. Any other class throws, as a missing Java class does.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        const string Activity = "android.app.Activity";
        const string Locale = "java.util.Locale";
        const string UnityPlayer = "com.unity3d.player.UnityPlayer";
        // The app's own speed plugin, which reports the location device's speed.
        const string SpeedManager = "com.bradatra.unityplugin.speedplugin.SpeedManager";

        readonly string className;
        object context;

        public AndroidJavaObject(string className, params object[] args)
        {
            if (className != SpeedManager && !(this is AndroidJavaClass && (className == Locale || className == UnityPlayer)))
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
            this.className = className;
        }

        AndroidJavaObject(string className, bool instance)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)Invoke("static " + fieldName, null);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)Invoke("static " + methodName, args);
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)Invoke(methodName, args);
        }

        object Invoke(string member, object[] args)
        {
            switch (className + " " + member)
            {
                case UnityPlayer + " static currentActivity":
                    return new AndroidJavaObject(Activity, true);
                case Locale + " static getDefault":
                    return new AndroidJavaObject(Locale, true);
                case Locale + " getLanguage":
                    return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                case SpeedManager + " setContext":
                    context = args[0];
                    return null;
                case SpeedManager + " getCurrentSpeed":
                    return context == null ? -1f : Host.locationSpeed;
            }
            throw new AndroidJavaException("java.lang.NoSuchMethodError: " + className + "." + member);
        }

        /// <summary>
        /// Does nothing here, whereas Unity's Dispose releases the Java object reference it holds.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.Android
{
    /// <summary>
    /// Runtime permissions; the stand-in user grants what is asked.
    /// </summary>
    public struct Permission
    {
        public const string FineLocation = "android.permission.ACCESS_FINE_LOCATION";
        internal static readonly HashSet<string> granted = new HashSet<string>();

        public static bool HasUserAuthorizedPermission(string permission)
        {
            return granted.Contains(permission);
        }

        public static void RequestUserPermission(string permission)
        {
            Debug.Log("Permission asked and granted: " + permission);
            granted.Add(permission);
        }
    }
}
