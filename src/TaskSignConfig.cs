/*
 * Loads sign-in reward rows from the XML/sign_task text resource into a table keyed by sign count,
 * once at construction, and returns a TaskSign or null. Each child of the Data root becomes one
 * TaskSign. Its child elements are matched by substring, so numbered elements such as
 * nor_award_type1 and nor_award_type2 all land in the same list, in document order. Empty values
 * are skipped instead of being added as 0.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class TaskSignConfig
{
    public Dictionary<uint, TaskSign> TaskSignsdata = new Dictionary<uint, TaskSign>();

    /// <summary>
    /// Turns true once a full parse finishes; GetTaskSignData parses again while it is false.
    /// </summary>
    private bool IsCached = false;

    public TaskSignConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseConfig();
    }

    public void ParseConfig()
    {
        // Emptying the table first lets a repeat parse rebuild it instead of mixing old and new
        // rows.
        TaskSignsdata.Clear();

        XmlDocument xmlObj = new XmlDocument();
        TextAsset TextAsset = Resources.Load("XML/sign_task") as TextAsset;

        // A missing resource leaves TextAsset null, so reading text throws NullReferenceException
        // before any row is read.
        xmlObj.LoadXml(TextAsset.text);
        XmlNodeList xmlNodeList = xmlObj.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement xmlNode in xmlNodeList)
        {
            TaskSign config = new TaskSign();

            // Each element goes to the first check whose pattern its name contains,
            // case-sensitively. None of the current patterns is a substring of another, but a new
            // shorter pattern placed earlier would capture elements meant for a later check.
            foreach (XmlElement node in xmlNode)
            {
                #region 签到次数
                if (node.Name.Contains("sign_times"))
                {
                    // uint.Parse throws on empty, non-numeric or negative text; a row with no
                    // sign_times element is keyed under 0.
                    config.Sign_times = uint.Parse(node.InnerText);
                    continue;
                }
                if (node.Name.Contains("sign_award_desc"))
                {
                    config.Sign_award_desc = node.InnerText;
                    continue;
                }
                #endregion
                #region 普通奖励
                if (node.Name.Contains("nor_award_type"))
                {
                    // Empty elements are skipped, not stored as 0, so the list holds only filled
                    // values; for example nor_award_type1=3, an empty nor_award_type2 and
                    // nor_award_type3=5 give [3, 5].
                    if (node.InnerText != string.Empty)
                    {
                        config.nor_Award_type.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                // A name containing nor_award_female_goods_id does not contain
                // nor_award_male_goods_id, because the "fe" breaks the match, so female and male
                // ids go to separate lists.
                if (node.Name.Contains("nor_award_female_goods_id"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.nor_Award_female_goods_id.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                if (node.Name.Contains("nor_award_male_goods_id"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.nor_Award_male_goods_id.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }

                if (node.Name.Contains("nor_award_goods_num"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.nor_Award_goods_num.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                // Due times are read only for the normal tier; the vip sections have no duetime
                // check, so such elements under a vip tier match nothing and are ignored.
                if (node.Name.Contains("nor_award_goods_duetime"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.nor_award_goods_duetime.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
            #endregion
                #region vip1奖励
                // The vip1, vip2 and vip3 sections repeat the normal tier's type, female id, male
                // id and count checks into their own lists, with the same empty-skip rule.
                if (node.Name.Contains("vip1_award_type"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip1_Award_type.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                if (node.Name.Contains("vip1_award_female_goods_id"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip1_Award_female_goods_id.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                if (node.Name.Contains("vip1_award_male_goods_id"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip1_Award_male_goods_id.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }

                if (node.Name.Contains("vip1_award_goods_num"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip1_Award_goods_num.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                #endregion
                #region vip2奖励
                // Each tier's lists fill independently, so one tier can end up with more entries
                // than another.
                if (node.Name.Contains("vip2_award_type"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip2_Award_type.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                if (node.Name.Contains("vip2_award_female_goods_id"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip2_Award_female_goods_id.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                if (node.Name.Contains("vip2_award_male_goods_id"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip2_Award_male_goods_id.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }

                if (node.Name.Contains("vip2_award_goods_num"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip2_Award_goods_num.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                #endregion
                #region vip3奖励
                if (node.Name.Contains("vip3_award_type"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip3_Award_type.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                if (node.Name.Contains("vip3_award_female_goods_id"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip3_Award_female_goods_id.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                if (node.Name.Contains("vip3_award_male_goods_id"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip3_Award_male_goods_id.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }

                if (node.Name.Contains("vip3_award_goods_num"))
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.vip3_Award_goods_num.Add(uint.Parse(node.InnerText));
                    }
                    continue;
                }
                #endregion
            }
            // Duplicate sign counts keep the first row; later rows with the same count are
            // dropped.
            if (!TaskSignsdata.ContainsKey(config.Sign_times))
            {
                TaskSignsdata.Add(config.Sign_times, config);
            }
        }

        IsCached = true;
    }

    public TaskSign GetTaskSignData(uint t)
    {
        if (!IsCached)
        {
            // Normally skipped, since the constructor has already parsed; absent counts return
            // null.
            ParseConfig();
        }
        if (!TaskSignsdata.ContainsKey(t))
        {
            return null;
        }

        return TaskSignsdata[t];
    }
}
