using Irrelevant.Assets.Scripts.Menu;
using Irrelevant.Utils;

public partial class MissionDescriptionVideo
{
    /// <summary>
    /// Starts the replay of a tournament game from its video file: the level loads and the replay
    /// runs as soon as it is there. False, and nothing loads, when the file does not read as a
    /// video (the caller tells the player, LocalizationKey.PlayVideoError).
    /// </summary>
    public static bool PlayVideo(int gameId, string videoFilePath)
    {
        VideoHeader header = VideoFileReader.StartRead(videoFilePath);
        if (header == null)
        {
            return false;
        }

        var video = new MissionDescriptionVideo { GameId = gameId, VideoHeader = header, CountFrames = VideoFileReader.CountFrames };
        PlayerFactory.LoadMission(video, GameType.DeathMatch);
        return true;
    }
}
