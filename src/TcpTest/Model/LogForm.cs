/*
 * Holds three shared static lists of forms, and closes and removes the first form in a given list
 * whose Name equals an IP string.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TcpTest.Model
{
    public class LogForm
    {
        public static List<Form> loglist = new List<Form>();
        public static List<Form> curlist = new List<Form>();
        public static List<Form> shilist = new List<Form>();
        public static bool DeleteFormByIp(string ip, List<Form> formlist)
        {
            Form DeletedForm = null;
            foreach (Form form in formlist)
            {
                if (form.Name == ip)
                {
                    DeletedForm = form;
                    DeletedForm.Close();
                    break;
                }

            }
            // The removal waits until after the loop because changing the list inside foreach
            // would throw; false means no form matched.
            if (DeletedForm != null)
                return formlist.Remove(DeletedForm);
            else return false;
        }
    }
}
