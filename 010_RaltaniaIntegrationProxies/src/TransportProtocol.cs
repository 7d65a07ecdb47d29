namespace Raltania.Integration.Proxies {
    
    /// <summary>
    /// Which protocol to use on the connection level.
    /// </summary>
    public enum TransportProtocol {
        
        /// <summary>
        /// TCP/IP
        /// </summary>
        Tcp,
        
        /// <summary>
        /// Windows named pipes
        /// </summary>
        NamedPipe,
        
        /// <summary>
        /// Hypertext transfer protocol
        /// </summary>
        Http,
    }
}
