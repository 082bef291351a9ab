/*
 * Skin record with a type, start and end dates and an image URL, where the only type defined is
 * the login screen.
 */
using System;
using System.ComponentModel;

namespace CydeTo.DataTools
{
    public class CCSkin
    {
        public int id { get; set; }

        public SkinType type{ get;set;}

        public DateTime start_date { get; set; }

        public DateTime end_date { get; set; }

        public string img_url { get; set; }

        public enum SkinType
        {
            [Description("登录界面")]
            Login,
        }
    }

}
