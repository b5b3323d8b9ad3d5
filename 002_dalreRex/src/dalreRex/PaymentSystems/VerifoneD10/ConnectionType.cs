namespace dalreRex.PaymentSystems.VerifoneD10
{
    /// <summary>
    /// How the Verifone card terminal is reached (SYSTEM.json VERIFONEP400ETH).
    /// </summary>
    public enum ConnectionType { Eth, Serial }
}
