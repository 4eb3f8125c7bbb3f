// Stand-in for Unity's WWW download: http(s) through HttpClient or file:// from disk, in the
// background; isDone when finished, error null on success, else the HTTP status or the failure;
// Dispose cancels a request still running.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient cliente = new HttpClient();
        readonly CancellationTokenSource cancelar = new CancellationTokenSource();
        volatile bool terminado;
        byte[] datos;
        string fallo;

        public WWW(string url) => Task.Run(() => Descargar(url));

        async Task Descargar(string url)
        {
            try
            {
                if (url.StartsWith("file://")) datos = File.ReadAllBytes(new Uri(url.Split('?')[0]).LocalPath);
                else
                {
                    HttpResponseMessage respuesta = await cliente.GetAsync(url, cancelar.Token);
                    if (respuesta.IsSuccessStatusCode) datos = await respuesta.Content.ReadAsByteArrayAsync(cancelar.Token);
                    else fallo = (int)respuesta.StatusCode + " " + respuesta.ReasonPhrase;
                }
            }
            catch (Exception e) { fallo = e.Message; }
            terminado = true;
        }

        public void Dispose() => cancelar.Cancel();

        public bool isDone => terminado;
        public string error => terminado ? fallo : null;
        public string text => terminado && datos != null ? Encoding.UTF8.GetString(datos) : "";

        // No image decoder: the size comes from the PNG header; other data gives Unity's 8x8 error texture.
        public Texture2D texture => datos != null && datos.Length >= 24 && datos[1] == 'P' && datos[2] == 'N' && datos[3] == 'G'
            ? new Texture2D(Entero(16), Entero(20)) : new Texture2D(8, 8);

        int Entero(int i) => datos[i] << 24 | datos[i + 1] << 16 | datos[i + 2] << 8 | datos[i + 3];
    }
}
