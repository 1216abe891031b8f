/*
 * Plain property classes describing one per-item radiation result: the radiation request's
 * external reference, the voter's id, and a list of errors.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RepertoireElectoralUnique
{
    public class ReferenceExterneView
    {
        public int id { get; set; }
        public string referenceExterne { get; set; }
    }

    public class ElecteurIdView
    {
        public int id { get; set; }
    }

    public class ResultatUnitaireRadiationView
    {
        public ReferenceExterneView demandeRadiation { get; set; }
        public ElecteurIdView electeur { get; set; }
        /// <summary>
        /// Each error reuses the shared code and label pair.
        /// </summary>
        public List<CodeLibelleView> erreurs { get; set; }
    }
}
