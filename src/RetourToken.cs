namespace RepertoireElectoralUnique
{
    /// <summary>
    /// Retour des API External RE, utilisé pour lireToken(),... 
    /// </summary>
    public class RetourToken
    {
        public string Token { get; set; }
        /// <summary>
        /// Valide is false by default, so a response without this field reads as an invalid token.
        /// </summary>
        public bool Valide { get; set; }
    }
}
