/*
 * Five values, Scanned to Skipped, numbered 0 to 4 in order.
 */
namespace integritydl
{
    public enum ShowAllItemsEnum
    {
        Scanned,
        History,
        Favourites,
        Latest,
        Skipped
    }
}
