/*
 * Runs one player's pair of dice. Initialize picks the dice prefab, texture and optional effect
 * from DiceID. RollAndMove stores both values, counts repeated doubles, spawns the dice model and
 * schedules timers: after 0.8 s OnTimmer1 shows the total, and after 2 s OnTimmerPlayerSound
 * announces it and OnTimmer raises Move with the active player's TargetPos. Each scheduled
 * callback returns early once GameModule.isInGame is false. PlayGuideRollAnim is the guide path:
 * it shows fixed face pairs for a wanted total and moves the active player itself.
 */
using UnityEngine;
using Assets.Script.Common;

public class DiceController{
    /** * * 两次掷骰子的数字 * */
    public int Num1;
    public int Num2;
    /** * * 骰子动画预设 * */
    private GameObject _dicePrefab;
    /** * * 骰子物体 * */
    public GameObject DiceMode;
    /** * * 骰子特效预设 * */
    private Texture diceTexture;
    private GameObject diceEffect;
    public GameObject diceeffectprefab;
    private string dicename;
    /** * * 骰子ID * */
    public int DiceID=0;
    /** * * 骰子点数移动事件委托 * */
    public delegate void MoveHandle(int num);

    /// <summary>
    /// OnTimmer invokes this with the active player's TargetPos, not with the dice total. When it
    /// is null no move is raised, but the model is still destroyed.
    /// </summary>
    public MoveHandle Move;
    
    /// <summary>
    /// RollAndMove sets this to true, and nothing in this class sets it back.
    /// </summary>
    public bool HaveRoll=false;

    /// <summary>
    /// Counts how many RollAndMove calls in a row had matching dice. For example, rolls 3-3 and
    /// then 5-5 give 2, and a following 2-4 resets it to 0.
    /// </summary>
    public int BaoZiNum = 0;

    public PlayerController Owner;

    /** * * DiceController初始化 * */
    public void Initialize(){
        // DiceID 0 selects the default dice: prefab shaizi_01 and texture dice_01, with diceEffect
        // and dicename left unset.
        if (DiceID != 0)
        {
            // IDs up to 26006 share shaizi_01, 26007 to 26009 use shaizi_07, and 26010 and 26013
            // use shaizi_10, while 26011 and 26012 have their own prefabs. An ID above 26013
            // leaves _dicePrefab as it was.
            if(DiceID<=26006)
            {
                _dicePrefab = Resources.Load("Prefabs_Dice/shaizi_01") as GameObject;
            }
            else if(DiceID>=26007&&DiceID<=26009)
            {
                _dicePrefab = Resources.Load("Prefabs_Dice/shaizi_07") as GameObject;
            }
            else if(DiceID==26010||DiceID==26013)
            {
                _dicePrefab = Resources.Load("Prefabs_Dice/shaizi_10") as GameObject;
            }
            else if (DiceID == 26011)
            {
                _dicePrefab = Resources.Load("Prefabs_Dice/shaizi_11") as GameObject;
            }
            else if (DiceID == 26012)
            {
                _dicePrefab = Resources.Load("Prefabs_Dice/shaizi_12") as GameObject;
            }
            
            CommonFunction.DebugLog(DiceID);
            // The avatar config entry for DiceID gives the texture name and the effect name. Each
            // is loaded from its own Prefabs_Dice subfolder, and the texture name is kept in
            // dicename for PlayRollSound.
            var a = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate(DiceID)._Texture;
            dicename = a;
            var b= MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate(DiceID).Effects;
            diceTexture = Resources.Load("Prefabs_Dice/DiceTexture/"+a) as  Texture;
            diceEffect = Resources.Load("Prefabs_Dice/DiceEffect/"+b) as GameObject;
            CommonFunction.DebugLog(a);
        }
        else
        {
            _dicePrefab = Resources.Load("Prefabs_Dice/shaizi_01") as GameObject;
            diceTexture = Resources.Load("Prefabs_Dice/DiceTexture/dice_01") as  Texture;
        }
        
    }
    /** * * DiceController反初始化 * */
    public void Uninitialize(){
    }
    /** * * 摇骰子 *@param num1 骰子点数1 *@param num2 骰子点数2 */
    public void RollDice(int num1, int num2){
        // Unlike RollAndMove, this only stores the values and plays the animation; BaoZiNum,
        // HaveRoll and the Move timer are left alone.
        Num1 = num1;
        Num2 = num2;
        PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition,Num1, Num2);
    }

    public void RollAndMove(int num1, int num2)
    {
        Num1 = num1;
        Num2 = num2;
        // Matching dice raise the doubles streak and any other result clears it. A 0-0 pair passed
        // in also counts here, though IsBaozi rejects it.
        if (Num1 == Num2)
        { BaoZiNum++; }
        else
        { BaoZiNum = 0; }

        if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer != null)
        {
            if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData != null)
            {
                // The animation is skipped when there is no active player or it has no data, but
                // HaveRoll and both timers are still set.
                PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, Num1, Num2);
            }
        }
        HaveRoll = true;
        Singleton<UISystem>.Instance.GameUI.CloseRollUI();


        // At 2 s Move fires, and at 0.8 s the total is shown. PlayRollAnimation has already
        // scheduled OnTimmerPlayerSound for 2 s, and both 2 s callbacks destroy DiceMode.
        Scheduler.Instance.AddTimer(2f, false,OnTimmer );
        Scheduler.Instance.AddTimer(0.8f, false, OnTimmer1);
    }

    public void OnTimmer()
    {

        // When the game has ended this returns before raising Move and leaves DiceMode in place.
        // The move target is read from the active player's data when the timer fires, not when the
        // dice were rolled.
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
        if (Move != null)
        {
            if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer != null)
            {
                if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData != null)
                {
                    Move(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.TargetPos);
                }
            }
        }
        Object.Destroy(DiceMode);
    }

    /// <summary>
    /// Announces the total with the clip sys_&lt;total&gt; for totals 2 to 12. Any other sum, such
    /// as 0 after ResetDice, plays nothing. In the guide it only destroys the model, because
    /// OnTimerGuideRoll plays the sound for the wanted total.
    /// </summary>
    public void OnTimmerPlayerSound()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
        if (Singleton<GameModule>.Instance.IsGuide)
        {
            Object.Destroy(DiceMode);
            return;
        }
        switch (Num1 + Num2)
        {
            case 2:
                PlaySoundManager.PlaySoundOneShot("sys_2");
                break;
            case 3:
                PlaySoundManager.PlaySoundOneShot("sys_3");
                break;
            case 4:
                PlaySoundManager.PlaySoundOneShot("sys_4");
                break;
            case 5:
                PlaySoundManager.PlaySoundOneShot("sys_5");
                break;
            case 6:
                PlaySoundManager.PlaySoundOneShot("sys_6");
                break;
            case 7:
                PlaySoundManager.PlaySoundOneShot("sys_7");
                break;
            case 8:
                PlaySoundManager.PlaySoundOneShot("sys_8");
                break;
            case 9:
                PlaySoundManager.PlaySoundOneShot("sys_9");
                break;
            case 10:
                PlaySoundManager.PlaySoundOneShot("sys_10");
                break;
            case 11:
                PlaySoundManager.PlaySoundOneShot("sys_11");
                break;
            case 12:
                PlaySoundManager.PlaySoundOneShot("sys_12");
                break;
        }
        Object.Destroy(DiceMode);
    }

    public void OnTimmer1()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
        // The flag tells the UI whether the active player is the local one.
        Singleton<UISystem>.Instance.GameUI.ShowDiceNum(Num1 + Num2, Singleton<GameModule>.Instance.GGameRule.ActivePlayer.IsLocalPlayer);
    }

    /** * * 是否骰到豹子 * *@return 是否掷出豹子骰子 * */
    public bool IsBaozi(){
        // A 0-0 pair, the state after ResetDice, is not a double: 4-4 returns true and 0-0 returns
        // false.
        if (Num1 == Num2&&Num1!=0)
            return true;
        return false;
    }
    /** * * 摇骰子 *@return 骰子点数 * */
    public int Roll(){
        int num = 0;
        // With int arguments Random.Range leaves out the upper bound, so the result is 1 to 6.
        num=Random.Range(1,7);
        return num;
    }
    /** * * 重置骰子点数 * */
    public void ResetDice()
    {
        Num1 = 0;
        Num2 = 0;
    }

    /// <summary>
    /// Shows total n first, then spawns a face pair that adds up to n. Total 4 is 2-2 at guide step
    /// 13 and 1-3 otherwise; total 6 is 4-2 at step 28 and 3-3 otherwise. Totals outside 4 to 11
    /// show the number but spawn no dice.
    /// </summary>
    public void PlayGuideRollAnim(int n)
    {
        Singleton<UISystem>.Instance.GameUI.ShowDiceNum(n, Singleton<GameModule>.Instance.GGameRule.ActivePlayer.IsLocalPlayer);
        switch (n)
        {
            case 4:
                if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 13)
                {
                     PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, 2, 2);   
                }
                else{
                        PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, 1, 3);     
                }
                break;
            case 5:
                PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, 1, 4);
                break;
            case 6:
                if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 28)
                {
                    PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, 4, 2);
                }
                else
                {
                    PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, 3, 3);
                }
                break;
            case 7:
                PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, 3, 4);
                break;
            case 8:
                PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, 3, 5);
                break;
            case 9:
                PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, 4, 5);
                break;
            case 10:
                PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, 5, 5);
                break;
            case 11:
                PlayRollAnimation(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GameUIPosition, 5, 6);
                // For total 11 the skill tip appears after 2 s in place of the guided move.
                Scheduler.Instance.AddTimer(2, false, OnTimerGuideRollSkill);
                break;
           
            
        }
        // Every total except 11 moves the active player after 2 s through OnTimerGuideRoll.
        if (n != 11)
        {
            Scheduler.Instance.AddTimer(2f, false, OnTimerGuideRoll);
        }
    }
    public void OnTimerGuideRollSkill()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
        Singleton<UISystem>.Instance.GameUI._ui._guideRollSkillTips1.SetActive(true);
    }

    public void OnTimerGuideRoll()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
        // At guide step 32 the UI also marks target position 9 for the local account.
        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 32)
        {
            Singleton<UISystem>.Instance.GameUI.ShowActivePlayerTargetPos(9,Singleton<MainPlayer>.Instance.AccountID);
        }


        // The sound follows the guide's wanted total rather than Num1 and Num2, which the guide
        // path never sets.
        switch (Singleton<UISystem>.Instance.GameUI.GuideWantedDiceNum)
        {
            case 2:
                PlaySoundManager.PlaySoundOneShot("sys_2");
                break;
            case 3:
                PlaySoundManager.PlaySoundOneShot("sys_3");
                break;
            case 4:
                PlaySoundManager.PlaySoundOneShot("sys_4");
                break;
            case 5:
                PlaySoundManager.PlaySoundOneShot("sys_5");
                break;
            case 6:
                PlaySoundManager.PlaySoundOneShot("sys_6");
                break;
            case 7:
                PlaySoundManager.PlaySoundOneShot("sys_7");
                break;
            case 8:
                PlaySoundManager.PlaySoundOneShot("sys_8");
                break;
            case 9:
                PlaySoundManager.PlaySoundOneShot("sys_9");
                break;
            case 10:
                PlaySoundManager.PlaySoundOneShot("sys_10");
                break;
            case 11:
                PlaySoundManager.PlaySoundOneShot("sys_11");
                break;
            case 12:
                PlaySoundManager.PlaySoundOneShot("sys_12");
                break;
            
        }
        // The active player is moved directly to TargetPos instead of raising Move, so guide rolls
        // skip any Move subscriber.
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer.MoveToTarget(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.TargetPos);
    }

    /** * * 骰子摇出结果时的动画 *@param n1 骰子点数1 *@param n2 骰子点数2 */
    public void PlayRollAnimation(int playerPos, int n1, int n2){
        Singleton<UISystem>.Instance.GameUI.CloseRollUI();
        // The model turns 90 degrees for each UI position step, so position 1 gives 0° and
        // position 3 gives 180°.
        DiceMode = (GameObject)Object.Instantiate(_dicePrefab,Vector3.zero,Quaternion.Euler(0.0f, (playerPos-1) * 90.0f, 0.0f));
        DiceMode.name = "DiceModel";
        DiceMode.SetActive(true);
         // The prefab needs children named pCube01 and pCube02, one for each die. If either is
         // missing, FindChild returns null and reading .gameObject throws.
         GameObject p1 = DiceMode.transform.FindChild("pCube01").gameObject;
        GameObject p2 = DiceMode.transform.FindChild("pCube02").gameObject;
        //判断骰子物体上是否要显示特效
        if (diceEffect!=null)
        {
            GameObject _effect = CommonFunction.InstantiateObject(diceEffect, DiceMode.transform);
            _effect.transform.localRotation = Quaternion.identity;//保证身体与父节点骨骼方向一致
            _effect.transform.localPosition = Vector3.zero + new Vector3(0, 0, 0);
        }

        // The custom texture replaces _MainTex on both dice only when one was loaded; otherwise
        // the prefab's own texture stays.
        if (diceTexture != null)
        {
            p1.renderer.material.SetTexture("_MainTex", diceTexture);
            p2.renderer.material.SetTexture("_MainTex", diceTexture);
        }
        // Each face value maps to a texture offset: x is a multiple of one third and y is 0 or one
        // half. For example, 1 is (0.667, 0), 2 is (1, 0) and 5 is (0, 0.5). Values outside 1 to 6
        // leave the offset unchanged.
        switch (n1)
        {
            case 1:
                p1.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.66666f, 0f));
                break;
            case 2:
                p1.renderer.material.SetTextureOffset("_MainTex", new Vector2(1f, 0f));
                break;
            case 3:
                p1.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.66666f, 1f/2f));     
                break;
            case 4:
                p1.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.33333f, 1f / 2f));      
                break;
            case 5:
                p1.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 1f / 2f));      
                break;
            case 6:
                p1.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.33333f, 0f));      
                break;
            default:
                break;
        }
        // The second die uses the same face-to-offset mapping.
        switch (n2)
        {
            case 1:
                p2.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.66666f, 0f));      
                break;
            case 2:
                p2.renderer.material.SetTextureOffset("_MainTex", new Vector2(1f, 0f));      
                break;
            case 3:
                p2.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.66666f, 1f / 2f));      
                break;
            case 4:
                p2.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.33333f, 1f / 2f));      
                break;
            case 5:
                p2.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 1f / 2f));      
                break;
            case 6:
                p2.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.33333f, 0f));      
                break;
            default:
                break;
        }

        // Every animation, including those from RollDice and the guide, schedules the spoken total
        // 2 s later.
        Scheduler.Instance.AddTimer(2f, false, OnTimmerPlayerSound);

        PlayRollSound();
    }

    public void PlayRollSound()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
       UnityEngine.Object obj = null;

       // Looks under Music/Dice for a roll sound named after dicename. If none loads, the generic
       // sys_dice_normal clip plays. PlaySoundManager is given the path without the Music/ folder.
       obj = Resources.Load("Music/Dice/sys_" + dicename);
       if (obj != null)
       {
           PlaySoundManager.PlaySoundOneShot("Dice/sys_"+dicename);
       }
       else
       {
           PlaySoundManager.PlaySoundOneShot("Dice/sys_dice_normal");

       }

    }
}
