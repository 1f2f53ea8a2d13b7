/*
 * Runs the coin-flip mini game on a board cell by reacting to server messages. StartGame opens a
 * round, ChooseStake records the stake, ShowPlayerChoiceResult shows each flip, and StopGame
 * closes the round and reports the income. The inMiniGame flag is set by StartGame and cleared by
 * StopGame, and it decides whether flip results are shown. The model is instantiated under the
 * map's GameScene from the prefab loaded in Initialize. It stays in Minigame until DesGameModel or
 * the next local StartGame destroys it. The remaining overrides switch the cell's highlight
 * effects on and off.
 */
using System;
using UnityEngine;
using Assets.Script.Common;
using telnorix.proto.msg;

public class GameAction : CeilAction
{
    /// <summary>
    /// Count taken from the latest start or flip message, which is passed to the UI with results.
    /// </summary>
    public int GameTimes = 0;
    public int GameStakeID = 0;
    public int StakeNum = 0;
    public int PlayerChoice = 0;
    /// <summary>
    /// Last flip result and choice, stored for every player, not only the local one.
    /// </summary>
    public SyncPlayerOptMiniGame.GameResult GameResult;

    public PlayerController GamePlayer = null;
    public GameObject Minigame = null;
    
    public GameObject MinigamePrefab;

    /// <summary>
    /// Stake amounts for options 1 to 3; ChooseStake copies one into StakeNum, and StartGame begins
    /// with Stake2.
    /// </summary>
    public int Stake1 = 0;
    public int Stake2 = 0;
    public int Stake3 = 0;

    /// <summary>
    /// True between StartGame and StopGame; while it is false, ShowPlayerChoiceResult only shows a
    /// hint.
    /// </summary>
    public bool inMiniGame = false;

    public override void Initialize(LandDate ld)
    {
        GameTimes = 0;
        // The prefab is loaded once here, so later starts and animations only instantiate it.
        MinigamePrefab = ResourceLoadManager.Instance.GetResources("Prefabs_Model/MiniGame", false) as GameObject;
    }
    public override void Uninitialize()
    {

    }
    public override void Trigger()
    {
        // Marks this cell as the map's active cell when it is triggered.
        Singleton<GameModule>.Instance.GMap.ActiveCeil = CeilTransform.GetComponent<Ceil>();
        CommonFunction.DebugLog("Game",LogType.Log);
    }
    public void StartGame(telnorix.proto.msg.NotifyPlayerStartMiniGame notifyPlayerStartMiniGame)
    {
        inMiniGame = true;
        // The stake defaults to the second option until a ChooseStake message arrives.
        StakeNum = Stake2;
        GamePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyPlayerStartMiniGame.player_id);
        GameTimes = notifyPlayerStartMiniGame.times;
        // Only the local player gets the model in the scene; other clients see a notice that this
        // player is playing.
        if(Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(notifyPlayerStartMiniGame.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowMiniGameTips(notifyPlayerStartMiniGame.player_id,notifyPlayerStartMiniGame.times);
            // Destroys any model left from an earlier round before replacing the reference.
            if (Minigame != null)
            {
                GameObject go = Minigame;
                UnityEngine.Object.Destroy(go);
            }
            Minigame = CommonFunction.InstantiateObject(MinigamePrefab, Singleton<GameModule>.Instance.GMap.GameScene.transform);
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.ShowOtherPlayingGame(notifyPlayerStartMiniGame.player_id);
        }
        
    }

    public void ChooseStake(SyncPlayerOptMiniGame syncPlayerOptMiniGame)
    {
        CommonFunction.DebugLog("Choose Stake.."+syncPlayerOptMiniGame.opt_value,LogType.Log);
        // Values outside 1 to 3 match no case and leave GameStakeID, StakeNum and the UI
        // unchanged.
        switch (syncPlayerOptMiniGame.opt_value)
        {
            case 1:
                GameStakeID = 1;
                StakeNum = Stake1;
                Singleton<UISystem>.Instance.GameUI.ShowMiniGameStake(1);
                break;
            case 2:
                GameStakeID = 2;
                StakeNum = Stake2;
                Singleton<UISystem>.Instance.GameUI.ShowMiniGameStake(2);
                break;
            case 3:
                GameStakeID = 3;
                StakeNum = Stake3;
                Singleton<UISystem>.Instance.GameUI.ShowMiniGameStake(3);
                break;
        }
    }

    public void ShowPlayerChoiceResult(SyncPlayerOptMiniGame syncPlayerOptMiniGame)
    {
        // A result that arrives while no round is open only raises a hint and changes no state.
        if (false == inMiniGame)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("正在自动豪赌，请耐心等待。");
            CommonFunction.DebugLog("正在自动豪赌，请耐心等待。", LogType.Log);
            return;
        }
        GameTimes = syncPlayerOptMiniGame.times;
        GameResult = syncPlayerOptMiniGame.result;
        PlayerChoice = syncPlayerOptMiniGame.opt_value;
        CommonFunction.DebugLog("Player MiniGame Choice.." + syncPlayerOptMiniGame.opt_value, LogType.Log);
        // State is recorded for every player, but the result UI and coin animation run only when
        // the message concerns the local account.
        if (syncPlayerOptMiniGame.player_id == Singleton<MainPlayer>.Instance.AccountID)
        {
            // On a win the coin shows the chosen face (choice 1 gives face 1, any other choice
            // face 2). On a loss it shows the opposite face, so choice 1 with a loss plays face 2.
            // ShowGameResult gets 1 for a win and 2 for a loss.
            if(syncPlayerOptMiniGame.result == SyncPlayerOptMiniGame.GameResult.WIN)
            {
                Singleton<UISystem>.Instance.GameUI.ShowGameResult(syncPlayerOptMiniGame.player_id, 1, PlayerChoice, syncPlayerOptMiniGame.times);
                if (syncPlayerOptMiniGame.opt_value == 1)
                {
                    PlayMiniGameAnimation(1);
                }
                else
                {
                    PlayMiniGameAnimation(2);
                }
  
            }
            else
            {
                if (syncPlayerOptMiniGame.opt_value == 1)
                {
                    PlayMiniGameAnimation(2);
                }
                else
                {
                    PlayMiniGameAnimation(1);
                }
                Singleton<UISystem>.Instance.GameUI.ShowGameResult(syncPlayerOptMiniGame.player_id, 2, PlayerChoice, syncPlayerOptMiniGame.times);
            }
            
            CommonFunction.DebugLog("Game Result..." + syncPlayerOptMiniGame.result, LogType.Log);
            CommonFunction.DebugLog("Player Choice..." + syncPlayerOptMiniGame.opt_value, LogType.Log);
        }
    }

    public void StopGame(SyncPlayerOptMiniGame syncPlayerOptMiniGame)
    {
        inMiniGame = false;
        bool b = Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(syncPlayerOptMiniGame.player_id);
        int i = syncPlayerOptMiniGame.times;
        int g = 0;
        // Same encoding as ShowGameResult: 1 for WIN, 2 for any other result.
        if (syncPlayerOptMiniGame.result == SyncPlayerOptMiniGame.GameResult.WIN)
        {
            g = 1;
        }
        else
        {
            g = 2;
        }
        CommonFunction.DebugLog("Game Time.."+i,LogType.Log);
        Singleton<UISystem>.Instance.GameUI.ShowMiniGameStop(b, i, g, syncPlayerOptMiniGame.income);
        
    }

    public void PlayMiniGameAnimation(int i)
    {
        CommonFunction.DebugLog("Play Game Animation....." + i,LogType.Log);
        // Creates the model lazily when no local StartGame has created it.
        if (Minigame == null)
        {
            Minigame = CommonFunction.InstantiateObject(MinigamePrefab, Singleton<GameModule>.Instance.GMap.GameScene.transform);
        }
        Singleton<AnimationManager>.Instance.PlayAnimation(Minigame.GetComponentInChildren<Animation>(), "rollingover", false, 1.0f);
        // Face 1 uses texture offset zero. Any other value shifts the coin texture by half its
        // width, so the other half of the texture is drawn.
        if (i== 1)
        {
            Minigame.transform.FindChild("Coin/coin").renderer.material.mainTextureOffset = Vector2.zero;
        }
        else
        {
            Minigame.transform.FindChild("Coin/coin").renderer.material.mainTextureOffset = new Vector2(0.5f, 0);
        }
            
    }

    public void DesGameModel()
    {  
        if (Minigame != null)
        {
            GameObject go = Minigame;
            UnityEngine.Object.Destroy(go);
        }
        // The field is cleared even when nothing was destroyed, so the next StartGame or animation
        // creates a fresh model.
        Minigame = null;
    }
    public override void ShowActiveEffect()
    {
        // Each effect method first checks that the child exists, so a cell without a DoubleEffect
        // child is skipped silently.
        if(CeilTransform.FindChild("DoubleEffect/ActiveEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/ActiveEffect").GetComponent<ParticleEmitter>().emit = true;
        }
    }
    public override void CloseActiveEffect()
    {
        if(CeilTransform.FindChild("DoubleEffect/ActiveEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/ActiveEffect").GetComponent<ParticleEmitter>().emit = false;
        }
    }
    public override void ShowSelectedEffect()
    {
        if(CeilTransform.FindChild("DoubleEffect/SelectedEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/SelectedEffect").gameObject.SetActive(true);
        }
    }
    public override void CloseSelectedEffect()
    {
        if (CeilTransform.FindChild("DoubleEffect/SelectedEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/SelectedEffect").gameObject.SetActive(false);
        }
    }
}
