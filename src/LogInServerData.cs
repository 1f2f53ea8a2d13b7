/*
 * Holds a server IP string paired with an integer endpoint value.
 */
using UnityEngine;

public class LogInServerData  
{
    public string Ip;
    public int EndPoint;
}
