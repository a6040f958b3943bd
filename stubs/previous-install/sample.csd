Stand-in .csd file, copied to the catch-all folder.
