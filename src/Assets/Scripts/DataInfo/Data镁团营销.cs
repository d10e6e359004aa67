/*
 * Plain data holder for two ints, 满减活动_满 and 满减活动_减, each behind an unchecked get/set property.
 * They default to zero.
 */
using UnityEngine;

public class Data镁团营销
{

    private int 满减活动_满m;

    public int 满减活动_满
    {
        get { return 满减活动_满m; }
        set { 满减活动_满m = value; }
    }

    private int 满减活动_减m;

    public int 满减活动_减
    {
        get { return 满减活动_减m; }
        set { 满减活动_减m = value; }
    }

    public Data镁团营销()
    {
    }

    public Data镁团营销(int 满减活动_满, int 满减活动_减)
    {
        this.满减活动_满m = 满减活动_满;
        this.满减活动_减m = 满减活动_减;
    }
}
