/*
 * Runs each line of standard input as a command on one PuzzleScene and prints its report; bad
 * lines print the usage instead.
 */
using System.Globalization;

var scene = new PuzzleScene();
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var n = words.Skip(1).Select(w => float.TryParse(w, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToArray();
    // A word that fails to parse makes the count -1, so "tap 1 x" matches no case.
    switch (words.FirstOrDefault(), n.Any(float.IsNaN) ? -1 : n.Length)
    {
        case ("tap", 2): scene.Tap(n[0], n[1]); break;
        case ("drag", 4): scene.Drag(n[0], n[1], n[2], n[3]); break;
        case ("frames", 1): scene.Frames((int)n[0]); break;
        default: Console.WriteLine("commands: tap X Y | drag X Y X2 Y2 | frames N"); continue;
    }
    Console.WriteLine(scene.Report());
}
