/*
 * Four image kinds numbered 0 to 3, without Description attributes.
 */
namespace CydeTo.DataTools {
    public enum ImageType {
        玻扇 = 0,
        纱扇 = 1,
        弧框 = 2,
        防盗框 = 3
    }
}
