// Does the part of the FoxPro invoicing program, which creates QRFoxPro.GenerarQR through COM: the first argument
// (1 or 2) chooses generarQR_1 or generarQR_2, and the next nine are the fields.
using QRFoxPro;

class Program
{
    static void Main(string[] a)
    {
        GenerarQR qr = new GenerarQR();
        if (a[0] == "1") qr.generarQR_1(a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9]);
        else if (a[0] == "2") qr.generarQR_2(a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9]);
    }
}
