/*
 * Image slot kinds numbered from 0 upward: Announcement is 0 and MainPage is 6.
 */
namespace CydeTo.Services.CcCommonApiServices
{
    public enum AnnouncementImageType
    {
        Announcement = 0,
        HyperlinkAnnouncement,
        LoginMain,
        LoginBottom,
        LoginForm,
        Mascot,
        MainPage
    }
}
