/*
 * Plain data holder for four double prices, each behind an unchecked get/set property. The empty
 * constructor leaves them at zero, and the second constructor sets all four in parameter order.
 */
using UnityEngine;

public class Data镁团推广
{

    private double 平常价m;

    public double 平常价
    {
        get { return 平常价m; }
        set { 平常价m = value; }
    }

    private double 午高峰m;

    public double 午高峰
    {
        get { return 午高峰m; }
        set { 午高峰m = value; }
    }

    private double 晚高峰m;

    public double 晚高峰
    {
        get { return 晚高峰m; }
        set { 晚高峰m = value; }
    }

    private double 夜高峰m;

    public double 夜高峰
    {
        get { return 夜高峰m; }
        set { 夜高峰m = value; }
    }

    public Data镁团推广()
    {
    }

    public Data镁团推广(double 平常价, double 午高峰, double 晚高峰, double 夜高峰)
    {
        this.平常价m = 平常价;
        this.午高峰m = 午高峰;
        this.晚高峰m = 晚高峰;
        this.夜高峰m = 夜高峰;
    }
}
