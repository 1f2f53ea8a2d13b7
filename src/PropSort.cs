/********************************************************************
	created:	2015/9/2
	file base:	PropSort
	file ext:	cs
	purpose:	道具排序
*********************************************************************/
using System;


/// <summary>
/// Static Comparison&lt;Prop&gt; methods meant for List.Sort. Each one places null props after all
/// non-null ones and breaks ties in a fixed order of keys.
/// </summary>
public class PropSort
{
    #region 更新课时道具排序方式

    /// <summary>
    /// Orders by quality from high to low, then by current level from high to low, then by item id
    /// from high to low. For example, with p1 at quality 3 and p2 at quality 5, 5.CompareTo(3) is
    /// 1, so p2 sorts first.
    /// </summary>
    public static int SortWithQuanlityHightToLow(Prop p1, Prop p2)
    {
        if (p1 == null)
        {
            // Returning 1 when only p1 is null moves p1 after p2, which keeps nulls at the end.
            // Two nulls compare equal.
            return p2 == null ? 0 : 1;
        }
        else if (p2 == null)
        {
            return -1;
        }
        int diff = p2.GetItemQuanlity().CompareTo(p1.GetItemQuanlity());
        if (diff == 0)
        {
            diff = p2.GetCurLevel().CompareTo(p1.GetCurLevel());
            if (diff == 0)
            {
                diff = p2.GetItemId().CompareTo(p1.GetItemId());
            }
        }
        return diff;
    }

    /// <summary>
    /// Same keys and null handling as SortWithQuanlityHightToLow, but ascending, because p1 is
    /// compared against p2.
    /// </summary>
    public static int SortWithQuanlityLowToHight(Prop p1, Prop p2)
    {
        if (p1 == null)
        {
            return p2 == null ? 0 : 1;
        }
        else if (p2 == null)
        {
            return -1;
        }
        int diff = p1.GetItemQuanlity().CompareTo(p2.GetItemQuanlity());
        if (diff == 0)
        {
            diff = p1.GetCurLevel().CompareTo(p2.GetCurLevel());
            if (diff == 0)
            {
                diff = p1.GetItemId().CompareTo(p2.GetItemId());
            }
        }
        return diff;
    }

    /// <summary>
    /// Level becomes the primary key, from high to low. Quality and then item id break ties, both
    /// from high to low.
    /// </summary>
    public static int SortWithCurLevelHightToLow(Prop p1, Prop p2)
    {
        if (p1 == null)
        {
            return p2 == null ? 0 : 1;
        }
        else if (p2 == null)
        {
            return -1;
        }
        int diff = p2.GetCurLevel().CompareTo(p1.GetCurLevel());
        if (diff == 0)
        {
            diff = p2.GetItemQuanlity().CompareTo(p1.GetItemQuanlity());
            if (diff == 0)
            {
                diff = p2.GetItemId().CompareTo(p1.GetItemId());
            }
        }
        return diff;
    }

    /// <summary>
    /// Ascending version of SortWithCurLevelHightToLow, with the same tie-break order.
    /// </summary>
    public static int SortWithCurLevelLowToHight(Prop p1, Prop p2)
    {
        if (p1 == null)
        {
            return p2 == null ? 0 : 1;
        }
        else if (p2 == null)
        {
            return -1;
        }
        int diff = p1.GetCurLevel().CompareTo(p2.GetCurLevel());
        if (diff == 0)
        {
            diff = p1.GetItemQuanlity().CompareTo(p2.GetItemQuanlity());
            if (diff == 0)
            {
                diff = p1.GetItemId().CompareTo(p2.GetItemId());
            }
        }
        return diff;
    }

    #endregion

    public PropSort()
    {

    }

}
