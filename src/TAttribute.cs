/*
 * Stores seven integer attribute values for a character, each with its own plain setter and
 * getter. The values can be set one at a time, all at once from seven ints, or all at once from a
 * protobuf Properties message whose fields are cast to int.
 */
using UnityEngine;

public class TAttribute
{
    /// <summary>
    /// The backing fields are public and the setters only assign, so no value range is enforced
    /// anywhere in this class.
    /// </summary>
    public int _escapeProb;
    public int _discountSpecialFee;
    public int _increaseHonor;
    public int _goodcardsProb;
    public int _buildDiscount;
    public int _rollPrecision;
    public int _buyDiscount;
    public TAttribute()
    {

    }

    //属性设置与获得，直接给数值
    public void SetAttributeAll(int escapeProb, int discountSpecialFee, int increaseHonor, int Goodcards, int BuildDiscount, int rollPrecision, int buyDiscount)
    {
        // This overload takes its values in the order escape, special fee, honor, good cards,
        // build, roll, buy. That order differs from the UpdateAttributeAlter delegate in
        // CharacterControl, which starts with the special fee and ends with honor, so arguments
        // must follow this signature.
        SetEscapeProb(escapeProb);
        SetDiscountSpecialFee(discountSpecialFee);
        SetIncreaseHonor(increaseHonor);
        SetGoodcardsProb(Goodcards);
        SetBuildDiscount(BuildDiscount);
        SetRollPrecision(rollPrecision);
        SetBuyDiscount(buyDiscount);
    }

    /// <summary>
    /// //属性设置與獲得
    /// </summary>
    /// <param name="attributiData">屬性值</param>
    public void SetAttributeAll(telnorix.proto.msg.Properties attributiData)
    {
        // Every message field goes through an explicit int cast, so a value outside the int range
        // does not arrive here as it was sent.
        SetEscapeProb((int)attributiData.escape_prob);
        SetDiscountSpecialFee((int)attributiData.discount_special_fee);
        SetIncreaseHonor((int)attributiData.increase_honor);
        SetGoodcardsProb((int)attributiData.goodcards_prob);
        SetBuildDiscount((int)attributiData.build_discount);
        SetRollPrecision((int)attributiData.roll_precision);
        SetBuyDiscount((int)attributiData.buy_discount);
    }

    public void SetEscapeProb(int escapeProb)
    {
        _escapeProb = escapeProb;
    }

    public void SetDiscountSpecialFee(int discountSpecialFee)
    {
        _discountSpecialFee = discountSpecialFee;
    }

    public void SetIncreaseHonor(int increaseHonor)
    {
        _increaseHonor = increaseHonor;
    }

    public void SetGoodcardsProb(int goodcards)
    {
        _goodcardsProb = goodcards;
    }

    public void SetBuildDiscount(int buildDiscount)
    {
        _buildDiscount = buildDiscount;
    }

    public void SetRollPrecision(int rollPrecision)
    {
        _rollPrecision = rollPrecision;
    }
    public void SetBuyDiscount(int buyDiscount)
    {
        _buyDiscount = buyDiscount;
    }

    //属性获取
    public int GetEscapeProb()
    {
        return _escapeProb;
    }

    public int GetDiscountSpecialFee()
    {
        return _discountSpecialFee;
    }

    public int GetIncreaseHonor()
    {
        return _increaseHonor;
    }

    public int GetGoodcardsProb()
    {
        return _goodcardsProb;
    }

    public int GetBuildDiscount()
    {
        return _buildDiscount;
    }

    public int GetRollPrecision()
    {
        return _rollPrecision;
    }
    public int GetBuyDiscount()
    {
        return _buyDiscount;
    }
}
