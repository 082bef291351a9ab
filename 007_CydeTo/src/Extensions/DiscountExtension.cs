/*
 * Converts between stored discount values and price multipliers, builds a printable price formula
 * and computes amounts. Every branch is switched by the current user's cc_useDiscOff parameter.
 * When that parameter is set, a stored discount is a percentage off, so 0 means no discount. When
 * it is not set, a stored discount is in tenths of full price, so 10 means no discount. CalcMoney
 * takes its multiplier from CalcDiscount and CalcFormula renders the same inputs as text. A
 * customer discount is applied only when isEndUser is false.
 */
using System.Collections.Generic;
using CydeTo.MathUtil;
using System.Linq;
using Newtonsoft.Json;
using CydeTo;

namespace CydeTo.Extensions
{
    public static class DiscountExtension
    {
        /// <summary>
        /// 获取默认折扣.数据库为“不使用折扣“就返回10，为”使用折扣“就返回0
        /// </summary>
        public static double DefaultDiscount
        {
            get
            {
                return Program.CurrentUserEntity.Parameters.cc_useDiscOff ? 0 : 10;
            }
        }

        /// <summary>
        /// 计算折扣.数据库使用折扣"参考"0-10，使用折扣"翻译"0-1
        /// </summary>
        /// <param name="discountInDb">数据库折扣，10为不打折</param>
        /// <param name="customerDis">顾客扣，0为不打折，指输出格式控制中的"折扣"，如果为null则认为不使用顾客扣，"指明细表中的"实际折扣="</param>
        /// <param name="isEndUser">是否为终端客户打印</param>
        /// <param name="priceCoefficient">价格系数，仅用于终端打印</param>
        /// <returns>实际折扣，1则为不打折，0则无法使用</returns>
        public static double CalcDiscount(double? discountInDb, double? customerDis = null, bool isEndUser = false, double? priceCoefficient = 1)
        {
            // A missing stored discount means the full price, i.e. a multiplier of 1.
            if (discountInDb == null)
            {
                return 1;
            }
            else
            {
                if (Program.CurrentUserEntity.Parameters.cc_useDiscOff)
                {
                    if (isEndUser)
                    {
                        return 1 - discountInDb.Value / 100;
                    }
                    else
                    {
                        // Percent-off values compound, e.g. stored 10 and customer 5 give 0.9 *
                        // 0.95 = 0.855; a null customer discount counts as 0.
                        return (1 - discountInDb.Value / 100) * (1 - (customerDis ?? 0) / 100);
                    }
                }
                else
                {
                    if (isEndUser)
                    {
                        return discountInDb.Value * 0.1;
                    }
                    else
                    {
                        // Here the customer value is a percentage of price with null treated as
                        // 100, e.g. stored 9 and customer 95 give 0.9 * 0.95 = 0.855.
                        return discountInDb.Value * 0.1 * (customerDis ?? 100) * 0.01;
                    }
                }
            }
        }

        /// <summary>
        /// 将折扣转为数据库内保存的格式，数据库使用折扣"参考"0-10，使用折扣"翻译"0-1
        /// </summary>
        /// <param name="discount"></param>
        /// <returns>使用折扣，则为1或>1的数字，不使用折扣，则为>100的数字</returns>
        public static double CalcDiscountForDb(double? discount)
        {
            
            if (discount == null)
            {
                return DefaultDiscount;
            }
            else
            {
                if (Program.CurrentUserEntity.Parameters.cc_useDiscOff)
                {
                    // Inverse of CalcDiscount's percent-off branch: multiplier 0.9 becomes 10, and
                    // CalcDiscount(10) returns 0.9 again.
                    return 100 - discount.Value * 100;
                }
                else
                {
                    // Inverse of the tenths branch: multiplier 0.85 becomes 8.5, and 8.5 * 0.1
                    // gives back 0.85.
                    return discount.Value * 10;
                }
            }
        }


        /// <summary>
        /// 获取公式
        /// </summary>
        /// <param name="price"></param>
        /// <param name="quantity"></param>
        /// <param name="discount">折扣，使用折扣,0则为不打折，不使用折扣10则为不打折</param>
        /// <param name="isEndUser">是否为终端客户打印</param>
        /// <param name="priceCoefficient">价格系数，仅用于终端打印</param>
        /// <returns></returns>
        public static string CalcFormula(double? price, double? quantity, double? discount, double? customerDis = null, bool isEndUser = false, double? priceCoefficient = 1)
        {
            if (price == null)
                price = 0;
            if (quantity == null)
                quantity = 0;

            // Price is shown with up to three decimals and quantity with up to four, trailing
            // zeros dropped.
            string a = price.Value.ToString("0.###"),
                   b = quantity.Value.ToString("0.####"),
                   c, e;

            if (discount == null)
                discount = DefaultDiscount;


            if (Program.CurrentUserEntity.Parameters.cc_useDiscOff)
            {
                // A zero discount is left out of the formula; 10 is rendered as "(1-10%)".
                c = MyMath.IsMathZero(discount)? string.Empty : $@"(1-{discount.Value.ToString("0.##")}%)";
            }
            else
            {
                // The stored tenths value is scaled to a percentage, e.g. 8.5 prints "85%", and
                // exactly 10 is left out.
                c = MyMath.IsMathEqual(discount, 10)?string.Empty: $@"{discount * 10}%";
            }
                
               

            if (isEndUser)
            {
               // For end users the displayed price includes the coefficient, with null treated as
               // 1, and the customer discount is not shown.
               double priceTemp = price.Value * (priceCoefficient ?? 1);
                a = priceTemp.ToString("0.###");
                // Empty parts are filtered before joining, so price 12, quantity 3 and no discount
                // print "12*3".
                return string.Join("*", new List<string>() { a, b, c }.Where(t => !string.IsNullOrEmpty(t)));
            }
            else
            {
                e = "";             

                if (customerDis != null)
                {
                    if (Program.CurrentUserEntity.Parameters.cc_useDiscOff)
                    {
                        e = MyMath.IsMathZero(customerDis.Value)? string.Empty : $@"(1-{customerDis.Value.ToString("0.##")}%)";
                    }
                    else
                    {
                        // The customer value is printed without scaling and is omitted only when
                        // it equals 10.
                        e = MyMath.IsMathEqual(customerDis.Value, 10) ? string.Empty : $@"{customerDis}%";
                    }
                        
                }
                return string.Join("*", new List<string>() { a, b, c, e }.Where(t => !string.IsNullOrEmpty(t)));
            }
        }

        public static double CalcMoney(double? price, double? quantity, double? discount, double? customerDis = null, bool isEndUser = false, double priceCoefficient = 1)
        {
            if (price == null)
                price = 0;
            if (quantity == null)
                quantity = 0;

            // The multiplier comes from the stored values before the price is scaled for end
            // users.
            double discountV = CalcDiscount(discount, customerDis, isEndUser, priceCoefficient);

            if (isEndUser)
            {
                price = price * priceCoefficient;
            }

            // For example, price 12, quantity 3 and stored 10 with cc_useDiscOff set give 12 * 3 *
            // 0.9 = 32.4, then rounded to cc_amountDecimalPlaces.
            return (price.Value * quantity.Value * discountV).Round(Program.CurrentUserEntity.Parameters.cc_amountDecimalPlaces);
        }

        /// <summary>
        /// 计算真实价格
        /// </summary>
        /// <param name="price"></param>
        /// <param name="isEndUser">是否为终端客户打印</param>
        /// <param name="priceCoefficient">价格系数，仅用于终端打印</param>
        /// <returns></returns>
        public static double CalcActualPrice(double? price, bool isEndUser = false, double priceCoefficient = 1)
        {
            // A null price becomes 0; for end users it is then multiplied by the coefficient, as
            // in CalcMoney.
            if (price == null)
                price = 0;

            if (isEndUser)
            {
                price = price * priceCoefficient;
            }

            return price.Value;
        }
    }
}
