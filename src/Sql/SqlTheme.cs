/*
 * Three SQL themes; Travel is 0 and therefore the enum's default value.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql;

public enum SqlTheme
{
    Travel,
    VideoGames,
    Animals,
}
