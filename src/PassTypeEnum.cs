/// <summary>
/// PVE 关卡的过关条件，数值即关卡表 pass_condition 里的键。
/// </summary>
public enum PassTypeEnum
{
    None = 0,
    Normal = 1,
    AssetsEnough = 2,
    CashEnough = 3,
    LandEnough = 4,
    LandMarkEnough = 5,
    Bankruptcy = 6,
    BuildLandMarkInRound = 7,
    ThreeColor = 8,
    OneArea = 9,
    Park = 10
}
