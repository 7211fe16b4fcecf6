/// <summary>
/// Declares four enums of named constants. sancakinit and sancakyol list the same nine members in
/// the same order, so matching names share integer values.
/// </summary>
public enum zemininit
{
    cimen,
    cimenaydin,
    cimensari,
    corak,
    kayalik,
    kum,
    camur,
    kar
}
public enum renkinit
{
    kirmizi,
    mavi,
    yesil,
    beyaz,
    kahve
}
public enum sancakinit
{
    eflak,
    sirp,
    macar,
    mora,
    akkoyun,
    bosna,
    eflakvlad,
    bogdan,
    osmanli
}
public enum sancakyol
{
    eflak,
    sirp,
    macar,
    mora,
    akkoyun,
    bosna,
    eflakvlad,
    bogdan,
    osmanli
}
