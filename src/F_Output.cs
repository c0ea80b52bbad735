namespace QUAROVIA
{
    /// <summary>Stock exit: a scanned product and a quantity taken off its stock.</summary>
    public class F_Output : F_Input
    {
        public F_Output()
        {
            m_Sign = -1;
            Name = "F_Output";
            Text = buttonValid.Text = "Sortie de stock";
        }
    }
}
