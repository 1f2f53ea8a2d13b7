/*
 * Animates a money amount counting from a start value to an end value, then hides itself.
 * SetMoneyNum shows the add or reduce marker, resets progress and starts a chain of coroutines,
 * each waiting DelayTime and then advancing Progress by DelayTime / TotleTime. Update redraws
 * CurrentNum every frame through GetMoneyString. A separate coroutine hides the effect after
 * DesTime and re-shows the normal message panel for the seat in UIPos.
 */
using UnityEngine;
using System.Collections;

public class MoneyChangeEffect : MonoBehaviour
{
    private GameObject add;
    private GameObject reduce;
    private UILabel cashnum;

    int StartNum;
    int EndNum;
    public float DelayTime;
    public float TotleTime;
    float Progress;

    public int CurrentNum;
    public float DesTime;

    public int UIPos;

    //初始化UI部件
    public void Init()
    {
        // Init must run before Update or SetMoneyNum, since both use these cached child objects.
        add = transform.FindChild("Add").gameObject;
        reduce = transform.FindChild("Reduce").gameObject;
        cashnum = transform.FindChild("CashNum").GetComponent<UILabel>();

    }

    void Update()
    {
        cashnum.text = GetMoneyString(CurrentNum);
    }

    //把整型数字转换为特定格式的字符串，如125000 转换为 12万5000
    public string GetMoneyString(int n)
    {
        // Splits the value into ten-thousands and a remainder. 125000 gives 12 and 5000, rendered
        // as 12, a colored 万, then 5000; 120000 drops the empty remainder part.
        int temp1 = n / 10000;
        int temp2 = n % 10000;
        string temp = string.Empty;
        if (temp1 == 0)
        {
            temp = temp2.ToString();
        }
        else
        {
            if (temp2 == 0)
            {
                temp = temp1.ToString() + "[fec647]万[-]";
            }
            else
            {
                temp = temp1.ToString() + "[fec647]万[-]" + temp2.ToString();
            }
        }
        return temp;
    }


    public void MoneyChange(float temp,int TotleNum)
    {
        if (Progress >= 1) return;
        StartCoroutine(Change(temp, TotleNum));

    }
    IEnumerator Change(float temp, int TotleNum)
    {
        yield return new WaitForSeconds(DelayTime); 
        Progress += temp;
        // Example: DelayTime 0.1 and TotleTime 1 give steps of 0.1, so going from 100 to 600 shows
        // 150 after the first step. The clamps below stop overshoot in either direction.
        int Num = StartNum + (int)(TotleNum * Progress);
        if (TotleNum > 0 && Num > EndNum)
        {
            Num = EndNum;
        }
        if (TotleNum < 0 && Num < EndNum)
        {
            Num = EndNum;
        }
        CurrentNum = Num;
        if (Progress < 1)
        {
            // Each step schedules the next one as a fresh coroutine until Progress reaches 1.
            MoneyChange(temp, TotleNum);
        }
    }
    public void SetMoneyNum(int startNum, int endNum)
    {
        if (startNum > endNum)
        {
            reduce.SetActive(true);
            add.SetActive(false);
        }
        else
        {
            reduce.SetActive(false);
            add.SetActive(true);
        }

        StartNum = startNum;
        CurrentNum = startNum;
        EndNum = endNum;
        Progress = 0;
        float temp = DelayTime / TotleTime;
        MoneyChange(temp, endNum - startNum);
        StartCoroutine(DestroyTips());
    }

    public IEnumerator DestroyTips()
    {
        yield return new WaitForSeconds(DesTime);
        this.gameObject.SetActive(false);
        switch (UIPos)
        {
            case 1:
                Singleton<UISystem>.Instance.GameUI._ui._p1MsgNormal.SetActive(true);
                break;
            case 2:
                Singleton<UISystem>.Instance.GameUI._ui._p2MsgNormal.SetActive(true);
                break;
            case 3:
                Singleton<UISystem>.Instance.GameUI._ui._p3MsgNormal.SetActive(true);
                break;
            case 4:
                Singleton<UISystem>.Instance.GameUI._ui._p4MsgNormal.SetActive(true);
                break;
            default:
                break;
        }
    }



}
