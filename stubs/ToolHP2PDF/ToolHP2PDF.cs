// Stand-in for ToolHP2PDF.exe, the outside HTML-to-PDF tool that the undo service runs beside the
// program to write its protocol (MedullaUndoServiceComponentClr.SavePDF). Arguments: the HTML
// page, the PDF to write, and a mode: "show" opens the PDF with the desktop's viewer (xdg-open),
// "print" hands it to the printer command (lp), anything else only writes it. The conversion is
// handed on to Debian's weasyprint. A failure is written to the standard error, exit code 1.
using System;
using System.Diagnostics;

static class ToolHP2PDF
{
    static int Main(string[] args)
    {
        try
        {
            if (args.Length < 2)
                throw new ArgumentException("usage: ToolHP2PDF page.html file.pdf [show|print]");
            Run("weasyprint", Quote(args[0]) + " " + Quote(args[1]), true);
            string mode = args.Length > 2 ? args[2] : "";
            if (mode == "show")
                Run("xdg-open", Quote(args[1]), false);
            else if (mode == "print")
                Run("lp", Quote(args[1]), true);
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
            return 1;
        }
    }

    static void Run(string program, string arguments, bool wait)
    {
        Process p;
        try
        {
            p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false });
        }
        catch (System.ComponentModel.Win32Exception e)
        {
            throw new InvalidOperationException(program + ": " + e.Message, e);
        }
        using (p)
        {
            if (!wait)
                return;
            p.WaitForExit();
            if (p.ExitCode != 0)
                throw new InvalidOperationException(program + " failed (exit code " + p.ExitCode + ")");
        }
    }

    static string Quote(string path)
    {
        return "\"" + path.Replace("\"", "\\\"") + "\"";
    }
}
