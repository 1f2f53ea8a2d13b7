/*
 * Holds no fields or logic; CheckUpdateModule.Initialize only creates an instance and keeps it.
 */
using UnityEngine;
using ProtoBuf;

public class CheckUpdateNetwork 
{
    public CheckUpdateNetwork()
    {

    }

}
