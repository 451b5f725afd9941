/// <summary>
/// Pooled particle effects; the value indexes GameParticleManager.particlePrefabs.
/// </summary>
public enum eGameParticle
{
    VaseExplode,
    ChichenExplosion,
}
