/*
 * Reads one position fix from the device location service, looks up a street address for it over
 * HTTP, and passes the result to the per-call callback and then to the shared _onFinished
 * delegate. GetLocationPoint only starts the GetLocation coroutine, so the work spans several
 * frames. The service is stopped as soon as latitude and longitude are copied, before the web
 * request starts. If location is disabled or the service never reaches Running, neither callback
 * fires, so callers must not wait on one.
 */
using System.Collections;
using System.Xml;
using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// 取玩家位置：设备定位得到经纬度，再用 GlobalConst.GLOBAL_LOCATIONAK 反查地址，
/// 结果交给回调并通知 _onFinished。设备未开定位时什么也不做。
/// </summary>
public class LocationManager : MonoSingleton<LocationManager>
{
    public delegate void OnLocationFinished(MyLocation location);

    /// <summary>
    /// Fires after the per-call callback for every fix that got this far, with the same MyLocation
    /// instance.
    /// </summary>
    public OnLocationFinished _onFinished;

    public void GetLocationPoint(OnLocationFinished callback)
    {
        StartCoroutine(GetLocation(callback));
    }

    private IEnumerator GetLocation(OnLocationFinished callback)
    {
        if (!Input.location.isEnabledByUser)
        {
            yield break;
        }
        Input.location.Start();
        //最多等 20 秒
        int wait = 20;
        // Polls once per second; after 20 polls still Initializing, the Running check below ends
        // the coroutine.
        while (Input.location.status == LocationServiceStatus.Initializing && wait > 0)
        {
            yield return new WaitForSeconds(1f);
            wait--;
        }
        if (Input.location.status != LocationServiceStatus.Running)
        {
            Input.location.Stop();
            yield break;
        }
        MyLocation location = new MyLocation();
        location.latitude = Input.location.lastData.latitude;
        location.longitude = Input.location.lastData.longitude;
        // Stays empty when the request fails or the reply has no formatted_address node, so
        // callers still receive coordinates.
        location.location = string.Empty;
        Input.location.Stop();

        // The format string gets latitude as {0} and longitude as {1}.
        WWW www = new WWW(string.Format(GlobalConst.GLOBAL_LOCATIONAK, location.latitude, location.longitude));
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(www.text);
            // The leading // matches the first formatted_address element anywhere in the reply.
            XmlNode address = doc.SelectSingleNode("//formatted_address");
            if (address != null)
            {
                location.location = address.InnerText;
            }
        }

        if (callback != null)
        {
            callback(location);
        }
        if (_onFinished != null)
        {
            _onFinished(location);
        }
    }
}
