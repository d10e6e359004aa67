/*
 * Plain data holder for a set of basic values. Each value has a private field behind a get/set
 * property with no checks. Year, Mouth and Day are three separate ints, and nothing checks that
 * they form a real date. The empty constructor leaves zeros and a null 超市名. The second constructor
 * sets all seven fields in parameter order.
 */
using UnityEngine;

public class Data基础信息
{
    private double 资金m;

    public double 资金
    {
        get { return 资金m; }
        set { 资金m = value; }
    }

    private string 超市名m;

    public string 超市名
    {
        get { return 超市名m; }
        set { 超市名m = value; }
    }
    int year;

    public int Year
    {
        get { return year; }
        set { year = value; }
    }

    int mouth;

    public int Mouth
    {
        get { return mouth; }
        set { mouth = value; }
    }

    int day;

    public int Day
    {
        get { return day; }
        set { day = value; }
    }

    private int 起送价m;

    public int 起送价
    {
        get { return 起送价m; }
        set { 起送价m = value; }
    }

    private int 配送费m;

    public int 配送费
    {
        get { return 配送费m; }
        set { 配送费m = value; }
    }


    public Data基础信息()
    {
    }

    public Data基础信息(double 资金, string 超市名, int year, int mouth, int day, int 起送价, int 配送费)
    {
        this.资金m = 资金;
        this.超市名m = 超市名;
        this.year = year;
        this.mouth = mouth;
        this.day = day;
        this.起送价m = 起送价;
        this.配送费m = 配送费;
    }
}
