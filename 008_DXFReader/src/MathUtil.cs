/*
 * Builds point lists that approximate circular arcs in the XY plane. The height-based overload
 * offsets the chord midpoint by the arc height along the chord's normal. It then finds the circle
 * through start, that point and end with GetArcCenterPt, and samples the arc with the center-based
 * overload. GetArcCenterPt intersects two lines through the chord midpoints using GetIntersection,
 * which returns (0,0) when the lines are parallel. Every member is static and keeps no state, and
 * Vector3 arguments lose their z when passed as Vector2.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Comm;

public class MathUtil
{
    public MathUtil()
    {

    }

    public static List<Vector3> GenArcPtList(Vector3 startPt, Vector3 endPt, float arcHeight)
    {
        // startPt and endPt convert to Vector2 here, so the arc is worked out in XY and the center
        // returns to the other overload with z = 0.
        Vector2 leftPt_Oper = GetLineDownPt(startPt, endPt, 0.5f * (startPt + endPt), arcHeight);
        // With zero arcHeight the offset point lies on the chord, so the three points are
        // collinear and no single circle passes through them.
        Vector2 arcCenterPt = GetArcCenterPt(startPt, leftPt_Oper, endPt);

        return GenArcPtList(startPt, endPt, arcCenterPt);
    }

    public static List<Vector3> GenArcPtList(Vector3 startPt, Vector3 endPt, Vector3 arcCenterPt)
    {
        // There are 26 samples (i = 0 to 25) with t stepping by 0.04, so t runs from 0 to 1 and
        // the list starts at startPt and ends at endPt.
        float deltaT = 0.04f;
        int pointCnt = 25;
        List<Vector3> ptList = new List<Vector3>();
        
        //计算两点围绕圆心旋转得到的方向向量
        Vector3 vec_start2O = startPt - arcCenterPt;
        Vector3 vec_end2O = endPt - arcCenterPt;
        
        // Slerp turns the radius vector through the angle between the two directions, at most 180
        // degrees, and blends their lengths linearly. The points therefore stay on one circle only
        // when start and end are equally far from the center.
        for (int i = 0; i <= pointCnt; ++i)
        {
            //使用插值，计算插值后的方向向量
            Vector3 vec_interpol = Vector3.Slerp(vec_start2O, vec_end2O, deltaT * i);
        
            //计算插值后的点位置
            Vector3 pt = vec_interpol + arcCenterPt;
            ptList.Add(pt);
        }
        return ptList;
    }


    //获取线上方的point
    public static Vector2 GetLineUpPt(Vector2 _lineStart, Vector2 _lineEnd, Vector2 _oriPt, double _width)
    {
        Line osModel_Oper_Line = new Line(_lineStart, _lineEnd);
        UnitPoint oriPt = new UnitPoint(_oriPt.x, _oriPt.y);
        // Moves the point by width along the Line's Normal, while GetLineDownPt does the same in
        // the opposite direction.
        UnitPoint newPt = oriPt.Move(osModel_Oper_Line.Normal * _width);

        return Vector2Extension.UnitPointToVector2(newPt);
    }


    //获取线下方的point
    public static Vector2 GetLineDownPt(Vector2 _lineStart, Vector2 _lineEnd, Vector2 _oriPt, double _width)
    {
        Line osModel_Oper_Line = new Line(_lineStart, _lineEnd);
        UnitPoint oriPt = new UnitPoint(_oriPt.x, _oriPt.y);
        UnitPoint newPt = oriPt.Move(-osModel_Oper_Line.Normal * _width);

        return Vector2Extension.UnitPointToVector2(newPt);
    }



    public static Vector2 GetArcCenterPt(Vector2 leftPt, Vector2 topPt, Vector2 rightPt)
    {
        Vector2 leftLine_midPt = (leftPt + topPt) * 0.5f;
        Line leftLine = new Line(leftPt, topPt);
        UnitPoint leftLine_midPt2 = new UnitPoint(leftLine_midPt);
        // Adds a second point one unit along the chord's negative normal, so the midpoint and
        // vLeftMid span a line in the normal direction. The right chord gets the same line, and
        // the two meet at the center.
        UnitPoint vLeftMid = leftLine_midPt2.Move(-leftLine.Normal * 1);
        Vector2 vecLeftMid = vLeftMid.ToVector2();


        Vector2 rightLine_midPt = (rightPt + topPt) * 0.5f;
        Line rightLine = new Line(rightPt, topPt);
        UnitPoint rightLine_midPt2 = new UnitPoint(rightLine_midPt);
        UnitPoint vRightMid = rightLine_midPt2.Move(-rightLine.Normal * 1);
        Vector2 vecRightMid = vRightMid.ToVector2();

        //计算vLeftMid与vRightMid的交点，即为圆弧的圆心
        return GetIntersection(leftLine_midPt, vecLeftMid, rightLine_midPt, vecRightMid);
    }


    //求交点
    public static Vector2 GetIntersection(Vector2 lineFirstStar, Vector2 lineFirstEnd, Vector2 lineSecondStar, Vector2 lineSecondEnd)
    {
        //第一条直线斜率
        float lineFirstK = 0;
        //第二条直线斜率
        float lineSecondK = 0;
  
        //得到斜率
        int tag = 0;
        // Bit 1 of tag marks a finite slope for the first line and bit 2 for the second, while a
        // vertical line keeps slope 0 and its bit clear.
        if (lineFirstStar.x != lineFirstEnd.x)
        {
            lineFirstK = (lineFirstEnd.y - lineFirstStar.y) / (lineFirstEnd.x - lineFirstStar.x);
            tag |= 1;
        }
        if (lineSecondStar.x != lineSecondEnd.x)
        {
            lineSecondK = (lineSecondEnd.y - lineSecondStar.y) / (lineSecondEnd.x - lineSecondStar.x);
            tag |= 2;
        }
        switch (tag)
        {
            //两条直线都与y轴平行
            case 0:
                // Both lines are vertical, so they are parallel or identical, and (0,0) comes back
                // in either case.
                if (lineFirstStar.x == lineSecondStar.x)
                {
                    return new Vector2(0, 0);
                }
                return new Vector2(0, 0);
            //仅L2与Y轴平行
            case 1:
                {
                    //X轴的坐标为L2直线上的x轴坐标
                    float x = lineSecondStar.x;
                    //根据点斜式求y的坐标
                    float y = ((lineFirstStar.x - x) * (-lineFirstK) + lineFirstStar.y);
                    // y is the first line evaluated at the vertical line's x, i.e. y1 + k1(x - x1)
                    // with the sign folded into -k1.
                    return new Vector2(x, y);
                }
            //仅L1与Y平行
            case 2:
                {
                    //X轴的坐标为L1直线上的x轴的坐标
                    float x = lineFirstStar.x;
                    //根据点斜式求y的坐标
                    float y = ((lineSecondStar.x - x) * (-lineSecondK) + lineSecondStar.y);
                    return new Vector2(x, y);

                }
            //L1和L2都不与Y轴平行
            case 3:
                {
                    //若两直线斜率相等 则无交点
                    if (lineFirstK == lineSecondK)
                    {
                        // Parallel non-vertical lines give (0,0).
                        return new Vector2(0, 0);
                    }
                    //x轴坐标
                    float x = ((lineFirstK * lineFirstStar.x - lineSecondK * lineSecondStar.x - lineFirstStar.y + lineSecondStar.y) / (lineFirstK - lineSecondK));
                    //y轴坐标
                    float y = ((lineFirstK * x) - (lineFirstK * lineFirstStar.x) + lineFirstStar.y);

                    // Solves k1(x - x1) + y1 = k2(x - x2) + y2. For example, (0,0)-(1,1) with k1 =
                    // 1 and (0,2)-(1,1) with k2 = -1 give x = (0 - 0 - 0 + 2) / 2 = 1 and y = 1.
                    return new Vector2(x, y);
                }
       }
        // tag is only ever 0 to 3, so every path returns inside the switch before reaching here.
        return new Vector2(0, 0);
    }

}
