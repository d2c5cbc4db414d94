/*
 * Runs one video turn, built from nine command-line arguments, between begin and end.
 */
using HCService;

TVWallServer.TVWallServerBegin();
TVWallServer.TVWallServerVideoTurn(args[0], args[1], args[2], uint.Parse(args[3]), args[4], int.Parse(args[5]), int.Parse(args[6]), args[7], args[8]);
TVWallServer.TVWallServerEnd();
