/*
 * Single marker ReverseColor with value 1; 0 carries no name.
 */
namespace CydeTo.DataTools {
    public enum ProfileFlag {
        ReverseColor = 1
    }
}
