/*
 * Holds one notice entry as plain public fields with no logic.
 */
using System;

//公告数据
public class UpdateNoticeFileData {

    public int ID;
    public int Type;
    public string Tittle;
    public string Description;
    public string TextureName;
    public string UIName;
}
