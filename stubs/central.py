#!/usr/bin/env python3
"""Stand-in for the fire-alarm central, a device that is not attached to this machine.

It opens a pseudo-terminal and links its serial end at the path given, where the configurator
connects as to a serial port. It prints each command that it receives, its first line and its
rows, one line each (text that arrives without a line end, such as a group line, is printed once
the sender pauses). It answers the history request "&Hostrey_Read:000N" with a
"&Hostory_Send:00N" line, the rows of the history file given for N and "&END", or with
"SEM INFORMACAO" where there are none. Lines it sends end with "\\n".

    python3 stubs/central.py /tmp/central [--historico N ARQUIVO] ...

N: 0 fire, 1 fault/other, 2 maintenance; ARQUIVO holds one tab-separated row per line.
"""
import argparse
import os
import select
import signal
import sys
import tty


def resposta(historicos, n):
    linhas = []
    if n in historicos:
        with open(historicos[n], encoding="utf-8") as arquivo:
            linhas = [linha.rstrip("\r\n") for linha in arquivo if linha.strip()]
    if not linhas:
        return "SEM INFORMACAO\n"
    return "&Hostory_Send:%03d\n" % n + "".join(linha + "\n" for linha in linhas) + "&END\n"


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the fire-alarm central.")
    parser.add_argument("link", help="path where the serial end is linked")
    parser.add_argument("--historico", nargs=2, action="append", default=[], metavar=("N", "ARQUIVO"))
    args = parser.parse_args()
    historicos = {int(n): arquivo for n, arquivo in args.historico}

    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("central pronta em", args.link, flush=True)

    pendente = b""
    try:
        while True:
            if not select.select([master], [], [], 0.2)[0]:
                linhas, pendente = [pendente] if pendente else [], b""
            else:
                pendente += os.read(master, 65536)
                *linhas, pendente = pendente.split(b"\n")
            for linha in linhas:
                texto = linha.decode("latin-1").rstrip("\r")
                print(texto, flush=True)
                if texto.startswith("&Hostrey_Read:"):
                    os.write(master, resposta(historicos, int(texto[14:18])).encode("latin-1", "replace"))
    finally:
        os.remove(args.link)


if __name__ == "__main__":
    main()
