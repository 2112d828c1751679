/* Stand-in for the process-matrix server, the outside water-quality engine that Module1 reaches
 * through DllImport("ProcessMatrixServer_native2.dll"). Built by gcc into
 * libProcessMatrixServer_native2.so, it exports the one function that Module1 calls. It holds
 * no process matrix, so finishing a time step has nothing to do and reports success (0). */

int finalise_timestep(void)
{
    return 0;
}
