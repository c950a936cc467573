#!/usr/bin/env python3
"""Recomputes build/pending.txt: the .cs files left out of the build because they do not compile yet.

Starts from nothing left out (or, with --keep, from the current list), builds Game.csproj, leaves out each
file that has an error, and rebuilds until what is left builds.
  python3 build/update_pending.py [--keep] [--artifacts-path DIR]
"""
import os, re, subprocess, sys

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
PENDING = os.path.join(ROOT, "build", "pending.txt")
ERR = re.compile(r"^(?P<file>[^(\s][^(]*\.cs)\(\d+,\d+\): error CS\d+")


def build(extra):
    out = subprocess.run(["dotnet", "build", os.path.join(ROOT, "Game.csproj"), "-v", "q", "-clp:NoSummary",
                          "-nologo", *extra], capture_output=True, text=True, cwd=ROOT).stdout
    files, other = set(), []
    for line in out.splitlines():
        m = ERR.match(line.strip())
        if m:
            files.add(os.path.relpath(m.group("file"), ROOT))
        elif ": error " in line:
            other.append(line)
    return files, other


def write(paths):
    with open(PENDING, "w") as f:
        f.writelines(p + "\n" for p in sorted(paths))


def main():
    args = sys.argv[1:]
    keep = "--keep" in args
    extra = [a for a in args if a != "--keep"]
    pending = set()
    if keep and os.path.exists(PENDING):
        pending = {l.strip() for l in open(PENDING) if l.strip()}
    while True:
        write(pending)
        bad, other = build(extra)
        if not bad:
            if other:
                print("\n".join(other), file=sys.stderr)
                sys.exit(1)
            break
        pending |= bad
        print(f"left out {len(bad)} more, {len(pending)} in all", flush=True)
    print(f"{len(pending)} files pending")


if __name__ == "__main__":
    main()
