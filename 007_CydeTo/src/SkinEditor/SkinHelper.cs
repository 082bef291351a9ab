/*
 * Applies custom DevExpress skins to login-screen and gallery controls. LoadSkinblobData must run
 * first: it enables form skinning and registers seven skins read from embedded resources. The
 * private StyleController properties then refer to those skins by SkinName. Each property getter
 * builds a new StyleController on every access with the default look-and-feel turned off, so
 * controls never share a controller. A change to one controller, such as the border
 * UseSkin_LoginButton sets, therefore affects only that control. The public Use methods assign the
 * resulting controller to the given control.
 */
using DevExpress.Skins;
using DevExpress.Skins.Info;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.LookAndFeel.Design;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;

namespace CydeTo.SkinEditor
{
    public class SkinHelper
    {
        /// <summary>
        /// A fresh controller is built on each get, so every control that uses this skin gets its
        /// own instance.
        /// </summary>
        private static StyleController LoginSkinController
        {
            get
            {
                // Turning off UseDefaultLookAndFeel makes the named skin apply instead of the
                // application default; the name must match one registered in LoadSkinblobData.
                return new StyleController()
                {
                    LookAndFeel =
                    {
                        UseDefaultLookAndFeel = false,
                        SkinName = "loginbutton"
                    }
                };
            }
        }

        private static StyleController LoginTextBox
        {
            get
            {
                return new StyleController()
                {
                    LookAndFeel =
                    {
                        UseDefaultLookAndFeel = false,
                        SkinName = "logintextbox"
                    }
                };
            }
        }

        private static StyleController Skin_LoginButtonController
        {
            get
            {
                return new StyleController()
                {
                    LookAndFeel =
                    {
                        UseDefaultLookAndFeel = false,
                        SkinName = "skin_loginbutton"
                    }
                };
            }
        }


        private static StyleController Skin_LoginButton_AgencyController
        {
            get
            {
                return new StyleController()
                {
                    LookAndFeel =
                    {
                        UseDefaultLookAndFeel = false,
                        SkinName = "skin_loginbutton_agency"
                    }
                };
            }
        }

        /// <summary>
        /// Refers to the skin registered as "skin_loginbutton_ls".
        /// </summary>
        private static StyleController LsSkin
        {
            get
            {
                return new StyleController()
                {
                    LookAndFeel =
                    {
                        UseDefaultLookAndFeel = false,
                        SkinName = "skin_loginbutton_ls"
                    }
                };
            }
        }

        /// <summary>
        /// The property name differs from its skin: it uses "customer_skin".
        /// </summary>
        private static StyleController LsProSkin
        {
            get
            {
                return new StyleController()
                {
                    LookAndFeel =
                    {
                        UseDefaultLookAndFeel = false,
                        SkinName = "customer_skin"
                    }
                };
            }
        }
        /// <summary>
        /// Besides the skin, this controller also removes the control's border.
        /// </summary>
        private static DevExpress.XtraEditors.StyleController GallerySkinController
        {
            get
            {
                return new DevExpress.XtraEditors.StyleController()
                {
                    LookAndFeel =
                    {
                        UseDefaultLookAndFeel = false,
                        SkinName = "gallery_skin"
                    },
                    BorderStyle = BorderStyles.NoBorder
                };
            }
        }


        public static void UseLoginSkin(BaseControl control)
        {
            // Each call assigns a new controller, so styling one login control never alters
            // another.
            control.StyleController = LoginSkinController;           
        }
        public static void UseLoginTextBoxSkin(BaseControl control)
        {
            control.StyleController = LoginTextBox;
        }

        public static void UseSkin_LoginButton(BaseControl control)
        {
            // Because the getter returns a new instance, changing its BorderStyle below affects
            // only this control.
            StyleController styleController = Skin_LoginButtonController;
            // Only GalleryControl loses its border; other control types keep the controller's
            // default border.
            if (control is DevExpress.XtraBars.Ribbon.GalleryControl)
            {
                styleController.BorderStyle = BorderStyles.NoBorder;
            }
            control.StyleController = styleController;
        }

        //经销商版 登陆界面按钮皮肤
        public static void UseSkin_LoginButtonAgency(BaseControl control)
        {
            control.StyleController = Skin_LoginButton_AgencyController;
        }

        public static void UseLsSkin(BaseControl control)
        {
            control.StyleController = LsSkin;
        }

        public static void UseLsProSkin(BaseControl control)
        {
            control.StyleController = LsProSkin;
        }

        public static void UseGallerySkin(BaseControl control)
        {
            // Gallery controls get the "gallery_skin" skin with no border.
            control.StyleController = GallerySkinController;
        }
        public static void LoadSkinblobData()
        {
            // Enabled first so that form frames are drawn with skins as well as controls.
            SkinManager.EnableFormSkins();
            ((UserLookAndFeelDefault)UserLookAndFeel.Default).LoadSettings(() =>
            {
                // Each skin is read from embedded resources under the CydeTo.SkinEditor.SkinData
                // prefix in the assembly containing Program; the first argument is the skin name.
                SkinBlobXmlCreator sbx = new SkinBlobXmlCreator("loginbutton", "CydeTo.SkinEditor.SkinData."
                    , typeof(Program).Assembly, null);
                // The registered name is what the StyleController properties place in SkinName.
                SkinManager.Default.RegisterSkin(sbx);

                sbx = new SkinBlobXmlCreator("logintextbox", "CydeTo.SkinEditor.SkinData."
                    , typeof(Program).Assembly, null);
                SkinManager.Default.RegisterSkin(sbx);

                sbx = new SkinBlobXmlCreator("skin_loginbutton", "CydeTo.SkinEditor.SkinData."
                    , typeof(Program).Assembly, null);
                SkinManager.Default.RegisterSkin(sbx);

                // Used by the agency-edition login buttons through UseSkin_LoginButtonAgency.
                sbx = new SkinBlobXmlCreator("skin_loginbutton_agency", "CydeTo.SkinEditor.SkinData."
                    , typeof(Program).Assembly, null);
                SkinManager.Default.RegisterSkin(sbx);


                sbx = new SkinBlobXmlCreator("skin_loginbutton_ls", "CydeTo.SkinEditor.SkinData."
                    , typeof(Program).Assembly, null);
                SkinManager.Default.RegisterSkin(sbx);

                // Registered as "customer_skin" and referenced by LsProSkin.
                sbx = new SkinBlobXmlCreator("customer_skin", "CydeTo.SkinEditor.SkinData."
                    , typeof(Program).Assembly, null);
                SkinManager.Default.RegisterSkin(sbx);

                // The last of the seven skins, used by GallerySkinController.
                sbx = new SkinBlobXmlCreator("gallery_skin", "CydeTo.SkinEditor.SkinData."
                    , typeof(Program).Assembly, null);
                SkinManager.Default.RegisterSkin(sbx);
            });
        }
    }
}
