using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// 战斗报告: the log of one battle (moves, jumps, hits, skills per actor uid, each with the logic
/// frame it happened on), made anew when the heroes load and written at the end of the battle to
/// battleReport.txt under Application.persistentDataPath, so that two clients' runs can be compared.
/// </summary>
public class BattleReport
{
    private List<string> lines = new List<string>();

    public void addReport(string uid, string content)
    {
        lines.Add(AppDelegate.curFrame + " " + uid + " " + content);
    }

    public void writeReport()
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < lines.Count; i++)
        {
            sb.AppendLine(lines[i]);
        }
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "battleReport.txt"), sb.ToString());
    }
}
