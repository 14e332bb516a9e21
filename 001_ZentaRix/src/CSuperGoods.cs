/*
 * Describes one shop goods and the conditions that control whether it is shown and can be bought.
 * It is filled either from a bit stream by Serial or from a PBGoodsTmpl by SetGoodsInfo; fields
 * that neither source sets keep their defaults. IsVisable and isBuyable require every condition in
 * their list to match the player. getGoodsCondition and getGoodsLimit sum up the buy conditions
 * for display.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using T3Network;
using Common;
using FenteDex;

public class CSuperGoods
{
    public int _ID;
    public uint _GoodsSheet;
    public int _Price;
    public int _OldPrice;
    public uint _PriceSheet;
    public bool _Presentable;
    public bool _TimeLimited;
    public uint _BeginTime;
    public uint _EndTime;
    public bool _QuantityLimited;
    public int _MaxQuantity;
    public bool _PerQuantityLimited;
    public int _PerQuantity;
    public int _StackSize;
    public int _OrginMaxQuantiy;
    public uint _Price_type;
    public bool _Active;
    public bool _Lucky;
    public uint _Duration_hour;
    public string _Description;
    public GoodsSaleTag _SaleTag;
    public int _LeftQuantity;
    public int _buy_vitem;
    public List<CGoodsCondition> _VisualCondition = new List<CGoodsCondition>();
    public List<CGoodsCondition> _BuyCondition = new List<CGoodsCondition>();

    /// <summary>
    /// The read order is fixed and must mirror the writer. The begin and end times, the max
    /// quantity and the per-character quantity are in the stream only when the flag just read is
    /// true, so a flag mismatch shifts every later field. Conditions are appended to the existing
    /// lists, so calling this twice on one object doubles them.
    /// </summary>
    public virtual void Serial(ref BitMemStream stream)
    {
        stream.Serial(ref _ID);
        stream.Serial(ref _GoodsSheet);
        stream.Serial(ref _Price);
        stream.Serial(ref _OldPrice);
        stream.Serial(ref _PriceSheet);

        UInt32 visualConditionNum = 0;
        stream.Serial(ref visualConditionNum);
        for (uint i = 0; i < visualConditionNum; ++i)
        {
            CGoodsCondition condition = new CGoodsCondition();
            condition.Serial(ref stream);
            _VisualCondition.Add(condition);
        }
        UInt32 buyConditionNum = 0;
        stream.Serial(ref buyConditionNum);
        for (uint i = 0; i < buyConditionNum; ++i)
        {
            CGoodsCondition condition = new CGoodsCondition();
            condition.Serial(ref stream);
            _BuyCondition.Add(condition);
        }

        stream.Serial(ref _Presentable);
        stream.Serial(ref _TimeLimited);
        if (_TimeLimited)
        {
            stream.Serial(ref _BeginTime);
            stream.Serial(ref _EndTime);
        }

        stream.Serial(ref _StackSize);
        stream.Serial(ref _QuantityLimited);
        if (_QuantityLimited)
        {
            stream.Serial(ref _MaxQuantity);
        }

        stream.Serial(ref _PerQuantityLimited);
        if (_PerQuantityLimited)
        {
            stream.Serial(ref _PerQuantity);
        }
    }

    /// <summary>
    /// Copies a template field by field. Unlike Serial, it copies the begin and end times, max
    /// quantity and per-character limit unconditionally, and it does not set _QuantityLimited or
    /// _PerQuantityLimited, which keep their defaults.
    /// </summary>
    public void SetGoodsInfo(ZentaRix.PBGoodsTmpl goodsTmpl)
    {
        _ID = (int)goodsTmpl.goods_id;
        _GoodsSheet = goodsTmpl.item_sheet_id;
        _PriceSheet = goodsTmpl.price_sheet;
        _Price_type = goodsTmpl.price_type;
        _OldPrice = goodsTmpl.original_price;
        _Price = goodsTmpl.price;
        _Presentable = goodsTmpl.persentable;

        _TimeLimited = goodsTmpl.time_limited;
        _BeginTime = goodsTmpl.start_time;
        _EndTime = goodsTmpl.end_time;

        _MaxQuantity = goodsTmpl.max_quantity;
        _PerQuantity = goodsTmpl.buy_limit_per_char;
        _StackSize = goodsTmpl.pack_unit_num;

        _Active = goodsTmpl.active;
        _Lucky = goodsTmpl.lucky;
        _Duration_hour = goodsTmpl.duration_hour;
        _LeftQuantity = goodsTmpl.left_quantity;
        _buy_vitem = goodsTmpl.buy_vitem;

        // Each condition block that is present adds three entries: codes 0, 1 and 5, carrying the
        // char level, VIP level and immortal union level limits. A missing block adds none, so
        // IsVisable or isBuyable passes for it.
        CGoodsCondition condition = new CGoodsCondition();
        if (goodsTmpl.visible_condition != null)
        {
            condition._Condition = 0;
            condition._Limit = goodsTmpl.visible_condition.char_level;
            _VisualCondition.Add(condition);
            condition = new CGoodsCondition();
            condition._Condition = 1;
            condition._Limit = goodsTmpl.visible_condition.vip_level;
            _VisualCondition.Add(condition);
            condition = new CGoodsCondition();
            condition._Condition = 5;
            condition._Limit = goodsTmpl.visible_condition.immortal_union_level;
            _VisualCondition.Add(condition);
        }
        if (goodsTmpl.sale_condition != null)
        {
            condition = new CGoodsCondition();
            condition._Condition = 0;
            condition._Limit = goodsTmpl.sale_condition.char_level;
            _BuyCondition.Add(condition);
            condition = new CGoodsCondition();
            condition._Condition = 1;
            condition._Limit = goodsTmpl.sale_condition.vip_level;
            _BuyCondition.Add(condition);
            condition = new CGoodsCondition();
            condition._Condition = 5;
            condition._Limit = goodsTmpl.sale_condition.immortal_union_level;
            _BuyCondition.Add(condition);
        }

        _Description = goodsTmpl.description;
        _SaleTag = (GoodsSaleTag)goodsTmpl.sale_tag;
    }

    /// <summary>
    /// An empty list counts as visible. One failing condition hides the goods, and while no user
    /// entity exists, any condition fails.
    /// </summary>
    public bool IsVisable()
    {
        if (_VisualCondition == null)
        {
            return false;
        }

        for (int i = 0; i < _VisualCondition.Count; ++i)
        {
            if (!_VisualCondition[i].MatchesCondtion())
            {
                return false;
            }
        }

        return true;
    }

    public bool isBuyable()
    {
        if (_BuyCondition == null)
        {
            return false;
        }

        for (int i = 0; i < _BuyCondition.Count; ++i)
        {
            if (!_BuyCondition[i].MatchesCondtion())
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 物品条件
    /// </summary>
    /// <returns></returns>
    public EGoodsConditon getGoodsCondition()
    {
        // The last buy condition with a non-zero code and a positive limit wins, and the default
        // is CharLevel. For (0,10), (1,3), (5,0): the first has code 0, the third reports 0
        // because its limit is 0, so the result is code 1.
        EGoodsConditon cond = EGoodsConditon.CharLevel;

        if (_BuyCondition == null)
        {
            return EGoodsConditon.CharLevel;
        }

        for (int i = 0; i < _BuyCondition.Count; ++i)
        {
            if (_BuyCondition[i].getCondition() != 0)
            {
                cond = (EGoodsConditon)_BuyCondition[i].getCondition();
            }
        }

        return cond;
    }

    /// <summary>
    /// Same scan for limits, where the last positive limit wins: for (0,10), (1,3), (5,0) the
    /// result is 3. Code 0 is skipped for the condition but not for the limit, so a list with only
    /// (0,10) gives the default condition with limit 10.
    /// </summary>
    public int getGoodsLimit()
    {
        if (_BuyCondition == null)
        {
            return 0;
        }

        int limit = 0;

        for (int i = 0; i < _BuyCondition.Count; ++i)
        {
            if (_BuyCondition[i].getLimit() != 0)
            {
                limit = _BuyCondition[i].getLimit();
            }
        }

        return limit;
    }
}
