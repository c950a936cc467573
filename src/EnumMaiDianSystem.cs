public enum EnumMaiDianSystem
{
    // A suit's System is the MaiDian id its window asks with (GuiZeLingYuUI sends 601,
    // MaiDianStarSoulData keeps the suits of System 602).
    LingYu = 601,
}
