namespace QUAROVIA
{
    /// <summary>
    /// Row and column of a calendar cell; both start at -1, which FindDayInDGV returns when no date
    /// matches.
    /// </summary>
    public class CPoint
    {
        public int indexRow;
        public int indexCol;
        public CPoint()
        {
            indexRow = -1;
            indexCol = -1;
        }
    }
}
