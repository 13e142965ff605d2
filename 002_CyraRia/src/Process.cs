    /// <summary>
    /// İşlem tipi enumu.
    /// </summary>
    public enum Process
    {
         /// <summary>
        /// Kaydetme metodu
        /// </summary>
        Insert=0,
        /// <summary>
        /// Güncelleme metodu
        /// </summary>
        Update=1,
        /// <summary>
        /// Seri silme metodu
        /// </summary>
        Serisil=2
    }
