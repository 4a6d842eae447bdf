namespace ObsaVex
{
    /// <summary>The manikin's air supply, as the simulator's "compressorState" tells it.</summary>
    public enum CompressorState
    {
        Internal,
        External,
        NoCompressor
    }
}
