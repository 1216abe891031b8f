using System.Collections.Generic;

namespace RepertoireElectoralUnique
{
    public class CodeLibelleView
    {
        public string code { get; set; }
        public string libelle { get; set; }
    }

    /// <summary>
    /// Here canton, circonscriptionConsulaire and circonscriptionLegislative are single values,
    /// while UgleSansActiveView carries lists for the same names.
    /// </summary>
    public class UgleView
    {
        /// <summary>
        /// indique une ugle active vs inactive en gestion habilitation
        /// </summary>
        public bool active { get; set; }
        /// <summary>
        /// seulement pour une ugle initiée dans l'ERE
        /// </summary>
        public CodeLibelleView canton { get; set; }
        /// <summary>
        /// seulement pour une ugle initiée dans l'ERE
        /// </summary>
        public CodeLibelleView circonscriptionConsulaire { get; set; }
        /// <summary>
        /// seulement pour une ugle initiée dans l'ERE
        /// </summary>
        public string circonscriptionLegislative { get; set; }
        /// <summary>
        /// StringLength is checked only by DataAnnotations validation, such as Validator or MVC
        /// model binding; plain deserialization accepts a longer code without error.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(10, ErrorMessage = "trop long")]
        public string code { get; set; }
        /// <summary>
        /// seulement pour une ugle initiée dans l'ERE
        /// </summary>
        public CodeLibelleView commune { get; set; }
        /// <summary>
        /// seulement pour une ugle initiée dans l'ERE
        /// </summary>
        public CodeLibelleView consulat { get; set; }// id non! fourni par la gestion habilitation sur ERE (idBureauConsulaire)!!!
        /// <summary>
        /// Same rule as code: over 100 characters fails validation with the message "trop long",
        /// and null passes because StringLength ignores null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "trop long")]
        public string libelle { get; set; }
        /// <summary>
        /// Two separate flags: periodePreElectorale and periodePreElectoraleL30 are set
        /// independently, and nothing here ties one to the other.
        /// </summary>
        public bool periodePreElectorale { get; set; }
        public bool periodePreElectoraleL30 { get; set; }
    }

    /// <summary>
    /// Reférentiel
    /// gère lecture
    /// </summary>
    public class UgleReferentielView
    {
        /// <summary>
        /// Read-only copy of UgleView without active, districts or length checks, so nothing here
        /// limits code or libelle.
        /// </summary>
        public string code { get; set; }
        public CodeLibelleView commune { get; set; }
        /// <summary>
        /// Spelled consultat, unlike consulat in the other views, so a JSON body using consulat is
        /// not bound to this property.
        /// </summary>
        public CodeLibelleView consultat { get; set; }// id non! fourni par la gestion habilitation sur ERE (idBureauConsulaire)!!!
        public string libelle { get; set; }
        public bool periodePreElectorale { get; set; }
        public bool periodePreElectoraleL30 { get; set; }
    }
    /// <summary>
    /// sans ugle active !
    /// Reférentiel
    /// gère lecture
    /// GET de Referentiel des ugles avec casier sans le champ booléen active
    /// </summary>
    public class UgleSansActiveView
    {
        /// <summary>
        /// Lists, not single values as in UgleView; each may be null or empty when the service
        /// sends none.
        /// </summary>
        public List<CodeLibelleView> canton { get; set; }
        public List<CodeLibelleView> circonscriptionConsulaire { get; set; }
        public List<CodeLibelleView> circonscriptionLegislative { get; set; }
        public string code { get; set; }
        public CodeLibelleView commune { get; set; }
        public CodeLibelleView consulat { get; set; }
        public string libelle { get; set; }
        public bool periodePreElectorale { get; set; }
        public bool periodePreElectoraleL30 { get; set; }
    }

    /// <summary>
    /// Carries only the code, for calls that identify a unit without its details.
    /// </summary>
    public class UgleCodeView
    {
        public string code { get; set; }
    }

}
