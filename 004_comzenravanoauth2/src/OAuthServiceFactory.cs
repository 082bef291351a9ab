namespace com.zenravan.oauth2
{
    /// <summary>
    /// Hands out services bound to fixed configs.
    /// </summary>
    public static class OAuthServiceFactory
    {
        private static IOAuthService _defaultInstance;
        private static IOAuthService _zenravanParkInstance;
        private static IOAuthUserService _userInstance;

        /// <summary>
        /// Created on first read and then shared, so its HTTP client and connections are reused.
        /// </summary>
        public static IOAuthService Default { get { return _defaultInstance ?? (_defaultInstance = new OAuthService(OAuthConfig.CCProd())); } }

        public static IOAuthService ZenravanPark { get { return _zenravanParkInstance ?? (_zenravanParkInstance = new OAuthService(OAuthConfig.ZenravanPark())); } }

        /// <summary>
        /// Lazily created and then shared, so every caller sees the same signed-in session. The
        /// check and assignment are not locked, so two first reads on different threads can each
        /// create one.
        /// </summary>
        public static IOAuthUserService User { get { return _userInstance ?? (_userInstance = new OAuthUserService()); } }

    }
}
