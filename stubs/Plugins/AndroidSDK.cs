// Stand-in for the Java side of the platform SDK (the channel SDK inside the Android activity that the
// *SDKManager classes call through UnityPlayer.currentActivity). It answers the way the SDK calls back the
// game object that initSDK named, through UnityPlayer.UnitySendMessage:
//   initSDK(objectName)  -> initCallback("") if that object has an initCallback method (MMSDKManager waits for it);
//   doLogin()            -> loginCallback(account): the account is the setting GAME_ACCOUNT, else the device id;
//                           the managers pass this string on as the authorization code;
//   startPay(...)        -> payCallback("0000"), not paid; only a test that sets Paid gets "9999" (paid);
//   anything else        -> nothing.
// It also stands in for the picture cropper (com.u3dplugin.piccut.PluginPicCut, the phone's gallery and crop):
//   getInstance(objectName, ...) -> the cropper, answering that object;
//   startPicCut()                -> AfterPictureCut(base64 of the picture) when a picture was chosen
//                                   (Picture: a file that a test or the setting GAME_PICTURE names), else nothing (the user went back).
using System;
using System.Reflection;
using UnityEngine;

public static class AndroidSDK
{
    /// <summary>
    /// Only a test sets this; payment is never made here otherwise.
    /// </summary>
    public static bool Paid;

    /// <summary>The picture file the user picks in the gallery (GAME_PICTURE, or a test sets it); null: none is picked.</summary>
    public static string Picture = Environment.GetEnvironmentVariable("GAME_PICTURE");

    static string s_ObjectName;
    static string s_PicCutObject;

    /// <summary>
    /// Connects this stand-in to the engine's Java bridge (the host and the tests call it at start).
    /// </summary>
    public static void Install()
    {
        AndroidJavaObject.Bridge = OnJavaCall;
    }

    static object OnJavaCall(string javaClass, string method, object[] args)
    {
        switch (method)
        {
            case "initSDK":
                s_ObjectName = args.Length > 0 ? Convert.ToString(args[0]) : null;
                if (HasMethod(s_ObjectName, "initCallback"))
                {
                    Answer("initCallback", string.Empty);
                }
                break;
            case "doLogin":
                string account = Environment.GetEnvironmentVariable("GAME_ACCOUNT");
                Answer("loginCallback", string.IsNullOrEmpty(account) ? SystemInfo.deviceUniqueIdentifier : account);
                break;
            case "startPay":
                Answer("payCallback", Paid ? "9999" : "0000");
                break;
            case "getInstance":
                s_PicCutObject = args.Length > 0 ? Convert.ToString(args[0]) : null;
                return new AndroidJavaObject(javaClass);
            case "startPicCut":
                if (s_PicCutObject != null && Picture != null)
                {
                    AndroidJavaObject.UnitySendMessage(s_PicCutObject, "AfterPictureCut", Convert.ToBase64String(System.IO.File.ReadAllBytes(Picture)));
                }
                break;
        }
        return null;
    }

    static void Answer(string method, string arg)
    {
        if (s_ObjectName != null)
        {
            AndroidJavaObject.UnitySendMessage(s_ObjectName, method, arg);
        }
    }

    static bool HasMethod(string objectName, string method)
    {
        if (objectName == null)
        {
            return false;
        }
        foreach (MonoBehaviour mb in GameObject.Find(objectName).GetComponents<MonoBehaviour>())
        {
            if (mb.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
            {
                return true;
            }
        }
        return false;
    }
}
