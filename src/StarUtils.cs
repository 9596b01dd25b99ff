using UnityEngine;

/// <summary>
/// Grade stars. The three prefabs are loaded by SceneManager.InitData: star for grades 1-5,
/// star1 for 6-10 and star2 for 11-15.
/// </summary>
public static class StarUtils
{
    public static Object star;
    public static Object star1;
    public static Object star2;

    /// <summary>
    /// Adds the stars of a grade under box: grade 3 gives three of star, grade 7 two of star1.
    /// </summary>
    public static void CreateStar(GameObject box, int grade)
    {
        Object prefab = grade <= 5 ? star : grade <= 10 ? star1 : star2;
        for (int i = 0; i < (grade - 1) % 5 + 1; i++)
        {
            Object.Instantiate(prefab, box.transform);
        }
    }
}
