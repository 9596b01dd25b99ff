/// <summary>
/// Shop kinds. ShopManager writes pet for PET; both names are the same value.
/// </summary>
public enum ShopType
{
    SKILL,
    PET,
    pet = PET
}
