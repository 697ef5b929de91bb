/*
 * Four status levels, numbered 0 to 3, with Normal as 0.
 */
namespace alsaRio
{
    public enum ValueStatusEnum
    {
        Normal = 0,
        Error = 1,
        Warning = 2,
        Info = 3
    }
}
