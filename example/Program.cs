// Does the part of the FoxPro invoicing program, which creates QRFoxPro.GenerarQR through COM: the first argument
// (1 or 2) chooses generarQR_1 or generarQR_2, and the next nine are the fields.
using QRFoxPro;

class Program
{
    static void Main(string[] args)
    {
        GenerarQR qr = new GenerarQR();
        if (args[0] == "1") qr.generarQR_1(args[1], args[2], args[3], args[4], args[5], args[6], args[7], args[8], args[9]);
        else if (args[0] == "2") qr.generarQR_2(args[1], args[2], args[3], args[4], args[5], args[6], args[7], args[8], args[9]);
    }
}
