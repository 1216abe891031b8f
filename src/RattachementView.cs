/*
 * Plain data classes describing a voter's attachment record: its address, polling station,
 * inscription and radiation dates and reasons, status, list type and the ugle it belongs to.
 */
namespace RepertoireElectoralUnique
{
    public class AdresseView
    {
        public string numeroVoie { get; set; }
        public string libelleVoie { get; set; }
        public string codePostal { get; set; }
        public CodeLibelleView commune { get; set; }
        public CodeLibelleView pays { get; set; }
    }

    public class BureauVoteView
    {
        public string code { get; set; }
        public string libelle { get; set; }
    }

    public class RattachementView
    {
       public AdresseView adresseRattachement { get; set; }

        public BureauVoteView bureauVote { get; set; }

        /// <summary>
        /// Both dates are plain strings, so their format is neither parsed nor checked here.
        /// </summary>
        public string dateInscription { get; set; }
        public string dateRadiation { get; set; }
        public CodeLibelleView mention { get; set; }
        public CodeLibelleView motifInscription { get; set; }
        public CodeLibelleView motifRadiation { get; set; }
        public int numeroOrdre { get; set; }
        public CodeLibelleView statut { get; set; }
        public CodeLibelleView typeListe { get; set; }
        /// <summary>
        /// Holds the full UgleView, including its length limits on code and libelle.
        /// </summary>
        public UgleView ugle { get; set; }
    }
}
