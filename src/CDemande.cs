/*
 * Plain record of one request: ID, name, description, start and end dates, status.
 */
using System;

namespace QUAROVIA
{
    public class CDemande
    {
        public int ID;
        public String NOM;
        public String DESCRIPTION;
        public DateTime DEBUT;
        public DateTime FIN;
        public int STATUT;
    }
}
