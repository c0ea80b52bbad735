using GsmLib;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAROVIA
{
    /// <summary>
    /// After-sales setup: the questions of t_choice_sav and their answers.
    /// </summary>
    public static class ShippingBo
    {
        public static void LoadQuestionInCombo(LibGSM m_GSM, ComboBox comboBox)
        {
            comboBox.Items.Clear();
            m_GSM.Open();
            List<object> lst = m_GSM.ExecuteReader("SELECT DISTINCT(question) FROM t_choice_sav");
            m_GSM.Close();
            foreach (object o in lst)
                comboBox.Items.Add(o.ToString());
        }

        public static void AddSavToBdd(LibGSM m_GSM, ComboBox comboBoxQuestion, TextBox textBoxChoix)
        {
            if (comboBoxQuestion.Text == "" || textBoxChoix.Text == "")
            {
                MessageBox.Show("Vous devez remplir la question et la réponse");
                return;
            }
            m_GSM.Open();
            int err = m_GSM.NonQuery("INSERT INTO t_choice_sav (question, choix) VALUES (@p0, @p1)", comboBoxQuestion.Text, textBoxChoix.Text);
            if (err != 0)
                m_GSM.Error();
            m_GSM.Close();
            textBoxChoix.Text = "";
        }
    }
}
