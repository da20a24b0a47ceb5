/*
 * Saves and restores game progress that lives in static fields of INICIO (plus screen.btn) as
 * newline-separated text files in the app's persistent data folder. Each frame, Update checks two
 * request flags: INICIO.Salvar runs Save and INICIO.Cargar runs Load. Save clears its flag after
 * writing, and Load clears its flag once it has read the files. Save writes one file of single
 * values and two files of 200 integers each. Load reads them back by fixed line position, so the
 * write order and the read order must stay matched.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class PuntodeControl : MonoBehaviour
{
    /// <summary>
    /// Ends with a slash, so file names are appended by plain concatenation.
    /// </summary>
    private string  Ruta;
    public void  Start()
    {
        Ruta = System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, "sth/");
    }

    public void  Update()
    {
        if (INICIO.Salvar) {
            this.Save();
        }
        if (INICIO.Cargar) {
            this.Load();
        }
    }

    public void  Save()
    {
        if ((!System.IO.Directory.Exists(Ruta))) {
            System.IO.Directory.CreateDirectory(Ruta);
        }
        // Every value is preceded by "\n", so the file starts with an empty line and value n lands
        // at index n of ReadAllLines, which Load relies on. Booleans are written as "True" or
        // "False", which bool.Parse accepts.
        System.IO.File.WriteAllText(Ruta + "sth.txt", "\n" + (INICIO.ENERGIA) + "\n" + (INICIO.ESCENA) + "\n" + (INICIO.XXX) + "\n" + (INICIO.YYY) + "\n" + (INICIO.ZZZ) + "\n" + (INICIO.PistolaCargador) + "\n" + (INICIO.PistolaCargador2) + "\n" + (INICIO.PistolaCargador3) + "\n" + (INICIO.PistolaCargador4) + "\n" + (INICIO.Balas1) + "\n" + (INICIO.Balas2) + "\n" + (INICIO.Balas3) + "\n" + (INICIO.Balas4) + "\n" + (INICIO.PistolaOn) + "\n" + (INICIO.EscopetaOn) + "\n" + (INICIO.AsaltoOn) + "\n" + (INICIO.FrancoOn) + "\n" + (INICIO.Linterna) + "\n" + (INICIO.Bajo) + "\n" + (INICIO.Luz) + "\n" + (INICIO.MISION) + "\n" + (INICIO.ARMA) + "\n" + (INICIO.GUARDADO) + "\n" + (INICIO.ROT) + "\n" + (INICIO.Sensity) + "\n" + (screen.btn));
        string    inter = "";
        // Exactly 200 entries, matching the read loops in Load.
        for (int k = 0; k < 200; k++) {
            inter += "\n" + (INICIO.INTER[k]);
        }
        System.IO.File.WriteAllText(Ruta + "sthi1.txt", inter);
        string    objetos = "";
        for (int k = 0; k < 200; k++) {
            objetos += "\n" + (INICIO.OBJETOS[k]);
        }
        System.IO.File.WriteAllText(Ruta + "sthi2.txt", objetos);
        // Clearing the flag stops Update from saving again on every frame.
        INICIO.Salvar = false;
    }

    public void  Load()
    {
        // A missing folder counts as no save. In the first frame, Reseteo requests a save and
        // Cargar stays true. In the next frame, Update runs Save before Load, so Load then reads
        // the freshly written files.
        if ((!System.IO.Directory.Exists(Ruta))) {
            System.IO.Directory.CreateDirectory(Ruta);
            this.Reseteo();
        } else {
            string[]    lines = System.IO.File.ReadAllLines(Ruta + "sth.txt");
            INICIO.ENERGIA = float.Parse(lines[1]);
            INICIO.ESCENA = lines[2];
            INICIO.XXX = float.Parse(lines[3]);
            INICIO.YYY = float.Parse(lines[4]);
            INICIO.ZZZ = float.Parse(lines[5]);
            INICIO.PistolaCargador = int.Parse(lines[6]);
            INICIO.PistolaCargador2 = int.Parse(lines[7]);
            INICIO.PistolaCargador3 = int.Parse(lines[8]);
            INICIO.PistolaCargador4 = int.Parse(lines[9]);
            INICIO.Balas1 = int.Parse(lines[10]);
            INICIO.Balas2 = int.Parse(lines[11]);
            INICIO.Balas3 = int.Parse(lines[12]);
            INICIO.Balas4 = int.Parse(lines[13]);
            INICIO.PistolaOn = bool.Parse(lines[14]);
            INICIO.EscopetaOn = bool.Parse(lines[15]);
            INICIO.AsaltoOn = bool.Parse(lines[16]);
            INICIO.FrancoOn = bool.Parse(lines[17]);
            INICIO.Linterna = bool.Parse(lines[18]);
            INICIO.Bajo = bool.Parse(lines[19]);
            INICIO.Luz = int.Parse(lines[20]);
            INICIO.MISION = int.Parse(lines[21]);
            INICIO.ARMA = int.Parse(lines[22]);
            INICIO.GUARDADO = bool.Parse(lines[23]);
            // ROT, Sensity and btn are optional trailing lines, so a shorter file leaves their
            // current values untouched.
            if ((lines.LongLength > 24)) {
                INICIO.ROT = float.Parse(lines[24]);
            }
            if ((lines.LongLength > 25)) {
                INICIO.Sensity = float.Parse(lines[25]);
            }
            if ((lines.LongLength > 26)) {
                screen.btn = int.Parse(lines[26]);
            }
            string[]    linesi = System.IO.File.ReadAllLines(Ruta + "sthi1.txt");
            for (int i = 0; i < 200; i++) {
                // The i + 1 offset skips the leading empty line written by Save.
                INICIO.INTER[i] = int.Parse(linesi[i + 1]);
            }
            string[]    linesio = System.IO.File.ReadAllLines(Ruta + "sthi2.txt");
            for (int j = 0; j < 200; j++) {
                INICIO.OBJETOS[j] = int.Parse(linesio[j + 1]);
            }
            INICIO.USACoord = true;
            if ((!screen.toc)) {
                // The async operation is kept in INICIO.async, and this happens only when
                // screen.toc is false.
                INICIO.async = UnityEngine.Application.LoadLevelAsync(INICIO.ESCENA);
            }
            INICIO.Cargar = false;
        }
    }

    /// <summary>
    /// Only raises the save flag, so the write happens on a later Update.
    /// </summary>
    public void  Reseteo()
    {
        INICIO.Salvar = true;
    }
}
